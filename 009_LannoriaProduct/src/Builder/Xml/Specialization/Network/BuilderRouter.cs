/*
 * Builds a Router definition from XML. It reads the router interface node into the router's
 * connection type, then runs the shared network and device steps in BuilderNetwork.
 */
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.Network
{
	internal class BuilderRouter:BuilderNetwork
	{
		private XmlNode nodeRouter;
		private Product.Definition.Network.Router router;

		internal BuilderRouter(XmlNode nodeRouter,Product.Definition.Network.Router router):base(nodeRouter,router)
		{
			this.nodeRouter	=	nodeRouter;
			this.router		=	router;
		}

        #region IBuilderGeneric Members
        public override object buildObject()
        {
            // With a null node or router, the method returns null before the base builders run, so
            // nothing on the router changes.
            if (this.nodeRouter == null || this.router == null)
                return null;

            // Get Router Node
            XmlNode routerIntfaceNode = nodeRouter.SelectSingleNode(XmlDefinition.ROUTER_INFO_NODE);
            if (routerIntfaceNode != null)
            {
                this.GetConnectionType(routerIntfaceNode, this.router.ConnectionType);
            }
            return base.buildObject();
        }

		public override XmlNode buildXml()
		{
			return base.buildXml();
		}

		#endregion
	}
}
