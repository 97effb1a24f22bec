/*
 * Fills a Passthrough definition. When the element has the pass-through name, GetPassthrough reads
 * the company name and the product info section into the object, then the base storage build runs.
 */
using Lannoria.Product.Definition.Storage;
using System.Xml;
using Lannoria.Common;
using Lannoria.Common.XmlUtils;
using XmlUtils = Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	/// <summary>
	/// Summary description for BuilderPassthrough.
	/// </summary>
	internal class BuilderPassthrough : BuilderStorage
	{
		private XmlNode nodePassthrough;
		private Passthrough Passthrough;
		internal BuilderPassthrough(XmlNode nodePassthrough, Passthrough Passthrough)
			: base(nodePassthrough, Passthrough)
		{
			this.nodePassthrough= nodePassthrough;
			this.Passthrough = Passthrough;
		}

		public  override object buildObject()
		{
			if( nodePassthrough == null)
				return null;
			
			// Elements with any other name skip the pass-through fields and go straight to the
			// base build.
			if( nodePassthrough.Name == XmlDefinition.PASSTHRU_NODE)
			{
				if(nodePassthrough != null)
				{
					Passthrough passthru = this.Passthrough;
					GetPassthrough(this.nodePassthrough, passthru);
				}
			}

			return base.buildObject ();
		}

		/// <summary>
		/// Gets the Passthrough
		/// </summary>
		public bool GetPassthrough(XmlNode passThruNode, Passthrough passThru)
		{
			bool blnRtn = true;
			ProductType productType = new ProductType();

			if( passThruNode != null )
			{
				passThru.CompanyName = XmlUtils.Definitions.GetSubNodeValue(passThruNode, XmlDefinition.COMPANY_NAME_NODE);
				// The base helper parses product details into the ProductType the Passthrough
				// already holds. Without this section, that object is left as it was.
				XmlNode nodePi = passThruNode.SelectSingleNode( XmlDefinition.PRODUCTINFO_NODE );
				if(nodePi != null)
					buildProductType(nodePi , passThru.ProductType);
			}
			return blnRtn;
		}
	}
}
