/*
 * Internal builder contract whose two methods each return an untyped object.
 */
namespace Lannoria.BillOfMaterial.Builder
{
    interface IBOMBuilder
    {

        object buildDocument();
        object buildObject();

    }
}
