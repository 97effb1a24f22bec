/*
 * Builds HBA entries into a ManagerHBA. It scans the direct children of the given node for
 * HBA_NODE elements, fills a new HBA from each one through BuilderHBA, and adds it by product type
 * name. BuilderCompositeHostBusAdapter uses this class as its sole worker.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Definition.HostBusAdapter;
using Lannoria.Product.Manager.HostBusAdapter;
using Lannoria.Product.Builder.Xml.Specialization.HostBusAdapter;
using System.Diagnostics;
using System.Xml;


namespace Lannoria.Product.Builder.Xml.Composite.HostBusAdapter
{
	internal class BuilderCompositeHBA : IXmlBuilder
	{
		private XmlNode		node	= null;
		private ManagerHBA	manager	= null;

		internal BuilderCompositeHBA(XmlNode node, ManagerHBA manager)
		{
			this.node		= node;
			this.manager	= manager;
		}

		#region IXmlBuilder Members
		
		/// <summary>
		/// Returns the constructor's manager, or null if the node is null.
		/// </summary>
		public object buildObject()
		{
			if (this.node == null)
				return null;

			foreach(XmlNode child in node.ChildNodes)
			{
				if (XmlDefinition.HBA_NODE != child.Name)
					continue;

				HBA	computer_type	= new HBA();
				// A throw while building or adding one HBA is written through Trace.Write with a
				// message formatted from this class's name. The loop then continues with the next
				// child.
				try
				{
					BuilderHBA	composite = new BuilderHBA(child, computer_type);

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
