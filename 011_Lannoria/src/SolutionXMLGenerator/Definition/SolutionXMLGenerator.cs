/*
 * Creates a new XmlDocument with a declaration and a root Solution element, then lets
 * BuilderSolution fill it from the two networks. It returns whatever node the builder returns. Any
 * exception is swallowed and gives null, which ExportToVisio checks for.
 */
using System;
using System.Xml;

using Lannoria.Common;
using Lannoria.SolutionXMLGenerator.Build.Xml;
using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;
using Lannoria.Network;
using Lannoria.Network.Node;
namespace Lannoria.SolutionXMLGenerator.Definition
{
	public class SolutionXMLGenerator
	{
		public SolutionXMLGenerator()
		{
		}

		public XmlNode GenerateSolutionXML(Network.Network network, Network.Network equipment)
		{
			try
			{
				XmlDocument xd = new XmlDocument();

				XmlNode Root= xd.CreateNode(XmlNodeType.XmlDeclaration,"Xml",string.Empty);
				xd.AppendChild(Root);
  
				XmlNode node = xd.CreateNode(XmlNodeType.Element, BuilderBase.NodeNames.Solution.ToString(), string.Empty);
				xd.AppendChild(node);
				// The builder gets the document as well as the root element, so it can create
				// child nodes that belong to xd.
				BuilderSolution builder  = new BuilderSolution(xd, node, network,equipment);
				
				node = builder.buildXml();

				return node;
			}
			catch(Exception)
			{}
			return null;
		}
	}
}
