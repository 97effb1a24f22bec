/*
 * Loads a ManagerNetwork by handing four named child lists of the network node to their own
 * composite builders: bridges, switches, routers and serverless backups, in that order. Each
 * builder writes into the matching sub-manager. Their return values are discarded, and the network
 * manager itself is returned.
 */
using Lannoria.Product.Builder.Xml.Composite.Network;
using System.Xml;
using Lannoria.Product.Manager.Network;


namespace Lannoria.Product.Builder.Xml.Composite.Network
{
	internal class BuilderCompositeNetwork : IXmlBuilder
	{
		private XmlNode				Network_node	= null;
		private ManagerNetwork	manager			= null;

		internal BuilderCompositeNetwork(XmlNode Network_node, ManagerNetwork manager)
		{
			this.Network_node = Network_node;
			this.manager = manager;

		}


		#region IXmlBuilder Members

		public virtual object buildObject()
		{
			// A null network node returns null before any sub-manager is touched.
			if (this.Network_node == null)
				return null;

			// The XmlNode indexer returns the first child element with this name, or null. A null
			// list makes that sub-builder return null without changing its manager, so a missing
			// section is skipped and the next one still runs.
			System.Xml.XmlNode BridgeList	= Network_node[XmlDefinition.BRIDGE_LIST__NODE];
			BuilderCompositeBridge	bridge	= new BuilderCompositeBridge(BridgeList, this.manager.ManagerBridge);
			bridge.buildObject();

			System.Xml.XmlNode SwitchList	= Network_node[XmlDefinition.SWITCH_LIST_NODE];	
			BuilderCompositeSwitch	mswitch	= new BuilderCompositeSwitch(SwitchList, this.manager.ManagerSwitch);
			mswitch.buildObject();

			
			System.Xml.XmlNode RouterList	= Network_node[XmlDefinition.ROUTER_LIST_NODE];
			BuilderCompositeRouter	router	= new BuilderCompositeRouter(RouterList, this.manager.ManagerRouter);
			router.buildObject();

			// Exceptions inside each list are caught per entry by the sub-builders. A section
			// failing therefore does not prevent the sections after it from loading.
			System.Xml.XmlNode ServerlessBackup	= Network_node[XmlDefinition.SERVERLESS_BKP_NODE];
			BuilderCompositeServerlessBackup	serverless_backup	= new BuilderCompositeServerlessBackup(ServerlessBackup, this.manager.ManagerServerLessBackup);
			serverless_backup.buildObject();
			
			return this.manager;
		}


		/// <summary>
		/// Consults only the bridge builder, with a null node, and that builder's buildXml returns
		/// null, so this always returns null.
		/// </summary>
		public virtual XmlNode buildXml()
		{
			XmlNode node	= null;

			BuilderCompositeBridge	composite	= new BuilderCompositeBridge(node, this.manager.ManagerBridge);

			return composite.buildXml();
		}

		#endregion
	}
}
