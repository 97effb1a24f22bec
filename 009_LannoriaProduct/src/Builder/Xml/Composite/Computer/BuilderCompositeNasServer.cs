/*
 * Fills a caller-supplied ManagerNasServer from XML. buildObject walks the direct children of the
 * stored node and skips any child whose name is not NAS_SERVER_NODE. For each match it creates a
 * new NAS, lets BuilderNasServer populate it from that child, and then adds it to the manager
 * under its product type name.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Manager.Computer;
using Lannoria.Product.Builder.Xml.Specialization.Computer;
using System.Diagnostics;
using System.Xml;

namespace Lannoria.Product.Builder.Xml.Composite.Computer
{
	internal class BuilderCompositeNasServer : IXmlBuilder
	{
		private XmlNode			node	= null;
		private ManagerNasServer	manager	= null;

		internal BuilderCompositeNasServer(XmlNode node, ManagerNasServer manager)
		{
			this.node		= node;
			this.manager	= manager;
		}

        #region IXmlBuilder Members
        
        /// <summary>
        /// Returns null when no node was given. Otherwise it returns the same manager object passed
        /// to the constructor, now also holding every NAS whose build and Add finished without an
        /// exception.
        /// </summary>
        public object buildObject()
		{
			if (this.node == null)
				return null;

			foreach(XmlNode child in node.ChildNodes)
			{
				if (child.Name != XmlDefinition.NAS_SERVER_NODE)
					continue;

				NAS	computer_type = new NAS();
				// Any exception from building or adding one entry is traced and swallowed, so
				// later siblings are still processed. An entry whose build throws is never added,
				// because Add comes after buildObject.
				try
				{
					BuilderNasServer	composite	= new BuilderNasServer(child, computer_type);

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
