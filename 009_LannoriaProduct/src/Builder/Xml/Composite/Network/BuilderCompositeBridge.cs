/*
 * Populates a ManagerBridge from a bridge list element. buildObject checks that the node is named
 * BRIDGE_LIST__NODE. It then hands every child to BuilderBridge to fill a new Bridge, and adds
 * each one to the manager under its product type name.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Definition.Network;
using Lannoria.Product.Manager.Network;
using Lannoria.Product.Builder.Xml.Specialization.Network;
using System.Diagnostics;
using System.Xml;


namespace Lannoria.Product.Builder.Xml.Composite.Network
{
	/// <summary>
	/// Summary description for BuilderCompositeBridge.
	/// </summary>
	internal class BuilderCompositeBridge : IXmlBuilder
	{
		private XmlNode			node	= null;
		private ManagerBridge	manager	= null;

		internal BuilderCompositeBridge(XmlNode node, ManagerBridge manager)
		{
			this.node		= node;
			this.manager	= manager;
		}


		#region IXmlBuilder Members

		/// <summary>
		/// Returns null both for a null node and for a node with another name. Otherwise it returns
		/// the constructor's manager.
		/// </summary>
		public object buildObject()
		{
			if (this.node == null)
				return null;
			
			// This guard lets BuilderCompositeNetwork pass in whatever its lookup found without
			// checking the node first.
			if (XmlDefinition.BRIDGE_LIST__NODE != this.node.Name)
				return null;
				
			// Children are not filtered by name, so each child node of the list is tried as a
			// Bridge. A failing child is traced and skipped.
			foreach(XmlNode child in node.ChildNodes)
			{
				Bridge	bridge	= new Bridge();

				try
				{
					BuilderBridge	composite	= new BuilderBridge(child, bridge);

					composite.buildObject();

					this.manager.Add(bridge.ProductType.Name, bridge);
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
