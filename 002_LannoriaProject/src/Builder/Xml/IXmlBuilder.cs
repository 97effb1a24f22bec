/*
 * Internal contract with two void steps: one builds XML and one builds an object.
 */
namespace Lannoria.Project.Builder.Xml
{
  internal interface IXmlBuilder
  {
    void buildXml();
    void buildObject();
  }
}
