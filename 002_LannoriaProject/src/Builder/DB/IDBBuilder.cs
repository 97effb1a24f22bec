/*
 * Declares a contract for producing both an object and an SQL string.
 */
namespace Lannoria.Project.Builder.DB
{
  public interface IDBBuilder
  {
    object buildObject();
    string buildSQL();
  }
}
