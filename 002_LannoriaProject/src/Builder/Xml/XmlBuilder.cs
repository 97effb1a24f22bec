/*
 * Satisfies the IXmlBuilder contract with two methods whose bodies are empty, so each call returns
 * at once without building or changing anything.
 */
using System.Runtime.Serialization.Formatters.Binary;

using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;

using Lannoria.Project.Collection;

using Lannoria.Diagnostics;

namespace Lannoria.Project.Builder.Xml
{
	#region XmlBuilder
	/// <summary>
	/// Summary description for XmlBuilder.
	/// </summary>
	class XmlBuilder : IXmlBuilder
	{
		public void buildObject()
		{
		}

		public void buildXml()
		{

		}
	}
	#endregion XmlBuilder
}
