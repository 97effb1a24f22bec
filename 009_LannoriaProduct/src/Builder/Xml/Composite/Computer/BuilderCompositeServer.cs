/*
 * Loads Server entries into a caller-supplied ManagerServer. Each direct child named SERVER_NODE
 * becomes a new Server, which BuilderServer populates from that child. The Server is then added to
 * the manager keyed by its product type name, and the manager itself is the result.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Builder.Xml.Specialization.Computer;
using Lannoria.Product.Manager.Computer;
using System.Diagnostics;
using System.Xml;


namespace Lannoria.Product.Builder.Xml.Composite.Computer
{
	internal class BuilderCompositeServer : IXmlBuilder
	{
		private XmlNode				node	= null;
		private ManagerServer	manager	= null;

		internal BuilderCompositeServer(XmlNode node, ManagerServer manager)
		{
			this.node		= node;
			this.manager	= manager;
		}
		#region IXmlBuilder Members

		/// <summary>
		/// A null node yields null and leaves the manager untouched. Children with other names,
		/// including text or comment nodes, are skipped by the name check.
		/// </summary>
		public object buildObject()
		{
			if (this.node == null)
				return null;

			foreach(XmlNode child in node.ChildNodes)
			{
				if (child.Name != XmlDefinition.SERVER_NODE)
					continue;

				Server	computer_type	= new Server();
				// Failures are contained per child. If the manager is null, every Add throws, and
				// each throw is caught and traced here just like a parse error.
				try
				{
					BuilderServer	composite	= new BuilderServer(child, computer_type);

					composite.buildObject();

					this.manager.Add(computer_type.ProductType.Name, computer_type);				
				}
				catch(System.Exception ex)
				{
					string	error	= string.Format(ExceptionMessages.EXCEPTION_ERROR, this.GetType().Name);

					Trace.Write(error, ex.Message);
				}
			}

			return this.manager;
		}


		public XmlNode buildXml()
		{
			return null;
		}
		#endregion
	}
}
