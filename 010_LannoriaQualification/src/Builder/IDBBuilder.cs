/*
 * Declares two abstract hooks: one returns a built object, one an SQL string.
 */
namespace Lannoria.Qualification.Builder
{
    abstract class IDBBuilder
    {
        abstract internal object buildObject();
        abstract internal string buildSQL();
    }
}
