/*
 * Wraps BuilderCompositeHBA for a host-bus-adapter section. It passes the whole section node,
 * together with the ManagerHBA sub-manager of a ManagerHostBusAdapter, to the HBA builder. The
 * result of the call is returned unchanged.
 */
using Lannoria.Product.Builder.Xml.Composite.HostBusAdapter;
using System.Xml;
using Lannoria.Product.Manager.HostBusAdapter;


namespace Lannoria.Product.Builder.Xml.Composite.HostBusAdapter
{
	internal class BuilderCompositeHostBusAdapter : IXmlBuilder
	{
		private XmlNode					HostBusAdapter_node	= null;
		private ManagerHostBusAdapter	manager				= null;
		/// <summary>
		/// Holds the most recent worker only. Each build call replaces it with a new instance.
		/// </summary>
		private	BuilderCompositeHBA		bm_hba				= null;

		internal BuilderCompositeHostBusAdapter(XmlNode HostBusAdapter_node, ManagerHostBusAdapter manager)
		{
			this.HostBusAdapter_node = HostBusAdapter_node;
			this.manager = manager;

		}


		#region IXmlBuilder Members
		
		/// <summary>
		/// The value returned is whatever BuilderCompositeHBA returns, which is the ManagerHBA
		/// sub-manager rather than the outer ManagerHostBusAdapter. A null section node gives null.
		/// </summary>
		public virtual object buildObject()
		{
			if (this.HostBusAdapter_node == null)
				return null;

			this.bm_hba = new BuilderCompositeHBA(this.HostBusAdapter_node, this.manager.ManagerHBA);
			
			return this.bm_hba.buildObject();
		}


		/// <summary>
		/// Creates an HBA builder with a null node, whose buildXml returns null, so this method
		/// always returns null.
		/// </summary>
		public virtual XmlNode buildXml()
		{
			XmlNode node	= null;

			this.bm_hba = new BuilderCompositeHBA(node, this.manager.ManagerHBA);

			return this.bm_hba.buildXml();
		}
		#endregion
	}
}
