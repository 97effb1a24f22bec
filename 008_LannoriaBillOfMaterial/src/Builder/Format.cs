/*
 * Lists five document output formats, from PDF through plain text.
 */
namespace Lannoria.BillOfMaterial.Builder
{
    public enum Format
    {
        PDF,
        Word,
        Excel,
        Xml,
        Text
    }


}
