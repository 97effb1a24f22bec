/*
 * Forwards a models section to BuilderCompositeModelName, using the ManagerModelName held by the
 * given ManagerModels. It returns the inner builder's result, which is that sub-manager.
 */
using Lannoria.Product.Builder.Xml.Composite.Models;
using System.Xml;
using Lannoria.Product.Manager.Models;


namespace Lannoria.Product.Builder.Xml.Composite.Models
{
	internal class BuilderCompositeModels : IXmlBuilder
	{
		private XmlNode				Models_node	= null;
		private ManagerModels	manager			= null;

		internal BuilderCompositeModels(XmlNode Models_node, ManagerModels manager)
		{
			this.Models_node	= Models_node;
			this.manager		= manager;
		}

        #region IXmlBuilder Members

        /// <summary>
        /// Null input returns null. Otherwise the section node itself, not one of its children, is
        /// handed to the model-name builder, which then treats each of the section's direct
        /// children as a model.
        /// </summary>
        public virtual object buildObject()
        {
            if(this.Models_node == null)
                return null;

            BuilderCompositeModelName	composite	= new BuilderCompositeModelName(this.Models_node, this.manager.ManagerModelName);

            return composite.buildObject();
        }


        /// <summary>
        /// Delegates to a model-name builder built on a null node, so the result is always null.
        /// </summary>
        public virtual XmlNode buildXml()
        {
            XmlNode node	= null;

            BuilderCompositeModelName	composite	= new BuilderCompositeModelName(node, this.manager.ManagerModelName);

            return composite.buildXml();
        }

        #endregion
    }
}
