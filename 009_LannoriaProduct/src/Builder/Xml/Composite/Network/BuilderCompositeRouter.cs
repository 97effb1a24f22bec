/*
 * Fills a ManagerRouter from a router list element. The node must be named ROUTER_LIST_NODE. Each
 * of its children is then given to BuilderRouter to populate a new Router, which is added to the
 * manager under its product type name.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Manager.Network;
using Lannoria.Product.Definition.Network;
using Lannoria.Product.Builder.Xml.Specialization.Network;
using System.Diagnostics;
using System.Xml;


namespace Lannoria.Product.Builder.Xml.Composite.Network
{
	/// <summary>
	/// Summary description for BuilderCompositeRouter.
	/// </summary>
	internal class BuilderCompositeRouter : IXmlBuilder
	{
		private XmlNode			node	= null;
		private ManagerRouter	manager	= null;

		internal BuilderCompositeRouter(XmlNode node, ManagerRouter manager)
		{
			this.node		= node;
			this.manager	= manager;
		}

		#region IXmlBuilder Members
		
		/// <summary>
		/// Returns null for a null or differently named node, and the constructor's manager
		/// otherwise.
		/// </summary>
		public object buildObject()
		{
			if (this.node == null)
				return null;

			if (XmlDefinition.ROUTER_LIST_NODE != node.Name)
				return null;


			// All child nodes are tried, with no per-child name check.
			foreach(XmlNode child in node.ChildNodes)
			{
				Router	router	= new Router();

				// Each router is built and added inside its own try, so an exception only drops
				// that router and leaves a trace message.
				try
				{
					BuilderRouter	composite	= new BuilderRouter(child, router);

					composite.buildObject();

					this.manager.Add(router.ProductType.Name, router);
				}
				catch(System.Exception ex)
				{
					string	error	= string.Format(ExceptionMessages.EXCEPTION_ERROR, this.GetType().Name);

					Trace.Write(error, ex.Message);
				}
			}

			return this.manager;
		}


		/// <summary>
		/// Returns null in every case.
		/// </summary>
		public XmlNode buildXml()
		{
			return null;
		}
		#endregion
	}
}
