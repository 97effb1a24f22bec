/*
 * Declares a builder contract that yields SQL text and a built object.
 */
namespace Lannoria.Product.Builder.Xml.DB
{
    public interface IDBBuilder
    {
        string buildSQL();
        object buildObject();
    }
}
