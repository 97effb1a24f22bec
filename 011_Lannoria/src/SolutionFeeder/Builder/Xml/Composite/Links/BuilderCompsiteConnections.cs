/*
 * Turns each child of a links XML node into a Connection through BuilderConnection. It appends the
 * non-null results to a ConnectionCollection that the caller supplies, fills that collection in
 * place and returns it.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Links;
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Links;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Links
{
	/// <summary>
	/// Summary description for BuilderCompsiteConnections.
	/// </summary>
	public class BuilderCompsiteConnections
	{
		// Constructors and member fields

		public BuilderCompsiteConnections(XmlNode LinksNode,ConnectionCollection connectionCollection)
		{
			this.LinksNode = LinksNode;
			this.connectionCollection = connectionCollection;
		}

		private XmlNode LinksNode;
		private ConnectionCollection connectionCollection;

		// Public Methods

		public ConnectionCollection buildObject()
		{
			// If either input is missing, the result is null rather than an empty collection, so a
			// missing links node and a missing target look the same to the caller.
			if(this.LinksNode == null)
				return null;
			if(this.connectionCollection == null)
				return null;
			XmlNode childNode;
			Connection connection = null;

			// loop through the LinksNode child node
			int count = LinksNode.ChildNodes.Count;
			for(int i=0;i<count;i++)
			{
				childNode =  LinksNode.ChildNodes.Item(i);
				BuilderConnection builderConnection = new BuilderConnection(childNode);
				if(builderConnection != null)
				{
					// Every child node is passed to BuilderConnection, whatever its node kind. A
					// child that yields no Connection comes back null and is skipped rather than
					// added.
					connection = builderConnection.buildObject();
					if (connection != null)
						connectionCollection.Add(connection);
				}
			}
			return connectionCollection;
		}
	}
}
