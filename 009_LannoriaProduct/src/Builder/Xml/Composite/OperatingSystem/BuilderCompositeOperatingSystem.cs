/*
 * Forwards an operating-system section to BuilderCompositeOS, targeting the ManagerOS held by the
 * given ManagerOperatingSystem. It returns that builder's result, so the caller receives the
 * ManagerOS sub-manager.
 */
using Lannoria.Product.Builder.Xml.Composite.OperatingSystem;
using System.Xml;
using Lannoria.Product.Manager.OperatingSystem;


namespace Lannoria.Product.Builder.Xml.Composite.OperatingSystem
{
	internal class BuilderCompositeOperatingSystem : IXmlBuilder
	{
		private XmlNode								os_node = null;
		private ManagerOperatingSystem	manager			= null;

		internal BuilderCompositeOperatingSystem(XmlNode os_node, ManagerOperatingSystem manager)
		{
			this.os_node = os_node;
			this.manager = manager;
		}

        #region IXmlBuilder Members

        /// <summary>
        /// A null section returns null. Otherwise the section node is passed as-is, and the OS
        /// builder selects its OS_NODE children.
        /// </summary>
        public virtual object buildObject()
        {
            if (this.os_node == null)
                return null;

            BuilderCompositeOS composite = new BuilderCompositeOS(this.os_node, this.manager.ManagerOS);

            return composite.buildObject();
        }


        /// <summary>
        /// Delegates to an OS builder created with a null node, so the result is always null.
        /// </summary>
        public virtual XmlNode buildXml()
        {
            XmlNode node = null;

            BuilderCompositeOS composite = new BuilderCompositeOS(node, this.manager.ManagerOS);

            return composite.buildXml();
        }

        #endregion
    }
}
