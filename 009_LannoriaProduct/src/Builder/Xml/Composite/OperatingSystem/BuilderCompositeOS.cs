/*
 * Fills a ManagerOS from XML. buildObject looks at the direct children of the given node and keeps
 * only those named OS_NODE. For each one it builds a definition OS object through BuilderOS, then
 * adds it to the manager under its product type name. The manager received in the constructor is
 * returned, and BuilderCompositeOperatingSystem relies on this class to do its work.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Definition.OperatingSystem;
using Lannoria.Product.Builder.Xml.Specialization.OperatingSystem;
using Lannoria.Product.Manager.OperatingSystem.OS;
using System.Diagnostics;
using System.Xml;


namespace Lannoria.Product.Builder.Xml.Composite.OperatingSystem
{
	internal class BuilderCompositeOS : IXmlBuilder
	{
		private XmlNode				node	= null;
		private ManagerOS	manager	= null;

		internal BuilderCompositeOS(XmlNode node, ManagerOS manager)
		{
			this.node		= node;
			this.manager	= manager;
		}

        #region IXmlBuilder Members

        /// <summary>
        /// Returns null for a null node. Otherwise it returns the same manager, holding every OS
        /// that built and registered without throwing.
        /// </summary>
        public object buildObject()
        {
            if (this.node == null)
                return null;

            foreach(XmlNode child in node.ChildNodes)
            {
                if (XmlDefinition.OS_NODE != child.Name)
                    continue;

                // Written with its full namespace so it resolves to the definition class; the
                // imported Lannoria.Product.Manager.OperatingSystem.OS is a namespace with the
                // same last name.
                Lannoria.Product.Definition.OperatingSystem.OS computer_type	= new Lannoria.Product.Definition.OperatingSystem.OS();
                // Exceptions from building or adding one OS are traced, and the loop goes on to
                // the next child.
                try
                {
                    BuilderOS	composite	= new BuilderOS(child, computer_type);
                    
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

        /// <summary>
        /// Returns null for every input.
        /// </summary>
        public XmlNode buildXml()
        {
            return null;
        }

        #endregion
    }
}
