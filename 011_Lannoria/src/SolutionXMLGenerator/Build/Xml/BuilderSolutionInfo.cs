/*
 * Fills a solution-info XML element with text children. They hold an empty user, a fixed site, the
 * network name, its modification date, a fixed title, a fixed disclaimer and the topology
 * environment. The element passed to the constructor is changed in place and returned by buildXml.
 */
using System;
using System.Xml;
using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;
using Lannoria.SolutionXMLGenerator.Definition;
using Lannoria.Network;


namespace Lannoria.SolutionXMLGenerator.Build.Xml
{
	public class BuilderSolutionInfo: BuilderBase
	{
		private XmlNode node;
		private Network.Network network;
		
		public BuilderSolutionInfo(XmlNode node, Network.Network network)
		{
			this.node = node;
			this.network = network;
		}
		internal XmlNode buildXml()
		{			
			string value = string.Empty;
			// The User element is always written, with empty text.
			AddTextNode(node, NodeNames.User, value);

			AddTextNode(node, NodeNames.Site, XmlDefinition.SITE);

			value = network.Name;
			AddTextNode(node, NodeNames.SolutionTitle, value);

			DateTime date = network.DateModified;
			// The time part is cut to midnight. DateTime.ToString() still uses the current
			// culture's general format, so the text keeps a time of 00:00:00 and varies by locale.
			date = date.Date;
			value = date.ToString();
			AddTextNode(node, NodeNames.Date, value);

			AddTextNode(node, NodeNames.HPTitle, XmlDefinition.HP_TITLE);	
		
			AddTextNode(node, NodeNames.Disclaimer, XmlDefinition.DEISCLAIMER);		
			value = network.TopologyEnvironment.ToString();
			AddTextNode(node, NodeNames.SolutionType, value);		
	
			return node;
		}


	}
}
