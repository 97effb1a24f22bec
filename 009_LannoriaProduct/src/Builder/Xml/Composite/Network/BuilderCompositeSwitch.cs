/*
 * Fills a ManagerSwitch from a switch list element. The node must be named SWITCH_LIST_NODE. Each
 * child is passed to BuilderSwitch to populate a new Switch, and the Switch is then added under
 * its product type name. The manager given to the constructor is returned.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Manager.Network;
using Lannoria.Product.Definition.Network;
using Lannoria.Product.Builder.Xml.Specialization.Network;
using System.Diagnostics;
using System.Xml;
using Switch = Lannoria.Product.Definition.Network.Switch;


namespace Lannoria.Product.Builder.Xml.Composite.Network
{
	/// <summary>
	/// Summary description for BuilderCompositeSwitch.
	/// </summary>
	internal class BuilderCompositeSwitch : IXmlBuilder
	{
		private XmlNode			node	= null;
		private ManagerSwitch	manager	= null;

		internal BuilderCompositeSwitch(XmlNode node, ManagerSwitch manager)
		{
			this.node		= node;
			this.manager	= manager;
		}

		#region IXmlBuilder Members
		
		/// <summary>
		/// Returns null for a null node or one with another name, without changing the manager.
		/// </summary>
		public object buildObject()
		{
			if (this.node == null)
				return null;

			if (XmlDefinition.SWITCH_LIST_NODE != node.Name)
				return null;

			// All child nodes are processed, with no name filter.
			foreach(XmlNode child in node.ChildNodes)
			{
				Switch	mswitch	= new Switch();

				// A failing switch is traced and skipped, and the remaining ones still load.
				try
				{
					BuilderSwitch	composite	= new BuilderSwitch(child, mswitch);

					composite.buildObject();

					this.manager.Add(mswitch.ProductType.Name, mswitch);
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
		/// Always returns null.
		/// </summary>
		public XmlNode buildXml()
		{
			return null;
		}
		#endregion
	}
}
