using System.Xml;

namespace Lannoria.Qualification.Builder.Xml
{
	/// <summary>
	/// Base class for builders that construct objects from XML nodes.
	/// </summary>
	public abstract class IXmlBuilder
	{
		/// <summary>
		/// Builds the in-memory object graph from the node given to the concrete builder.
		/// </summary>
		public abstract object buildObject();
		public abstract XmlNode buildXml();
	}
}
