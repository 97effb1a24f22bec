/*
 * Declares a builder contract that yields an XML node and a built object.
 */
using System.Xml;

using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml
{
    public interface IXmlBuilder
    {
        XmlNode buildXml();
        object buildObject();
    }
}
