/*
 * Turns every child of an auto-loader list element into an AutoLoader product and stores it in a
 * ManagerAutoLoader, keyed by the product type name. Each child is handled on its own:
 * BuilderAutoLoader fills a fresh product and manager.Add registers it. A failure in either step
 * is traced and skipped, so the remaining children still load.
 */
using System;
using System.Xml;

using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Builder.Xml.Specialization.Storage;

using Lannoria.Product.Manager.Storage.AutoLoader ;

using Lannoria.Common.Exceptions ;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	/// <summary>
	/// Description résumée de BuilderCompositeAutoLoader.
	/// </summary>
	internal class BuilderCompositeAutoLoader : IXmlBuilder
	{
		private XmlNode node ;
		private ManagerAutoLoader manager ;
		
		#region " constructor / destructor "
		internal BuilderCompositeAutoLoader( XmlNode node , ManagerAutoLoader manager )
		{
			this.node = node ;
			this.manager = manager ;
		}
		#endregion

		#region " Public methodes "

		/// <summary>
		/// Build Object
		/// </summary>
		public object buildObject()
		{
			// Returning the field here returns null, the same result as the name mismatch below.
			if ( node == null )
				return node ;

			if ( XmlDefinition.AUTOLOADERLIST_NODE != node.Name)
			{
				return null;
			}

			// There is no name filter, so comment or other non-element children also go to
			// BuilderAutoLoader.
			foreach ( XmlNode xmlChildNode in node.ChildNodes )
			{
				//
				// init current Product object
				//
				AutoLoader product = new AutoLoader() ;
				
				try 
				{
					//
					// launch builder AutoLoader
					// 
					BuilderAutoLoader builderAutoLoader = new BuilderAutoLoader( xmlChildNode , product );
					builderAutoLoader.buildObject() ;

					//
					// Add product to a folder tree if it is included in XML file
					//
					manager.Add( product.ProductType.Name , product );
					
				}
				catch ( Exception ex ) 
				{

					// Trace.Write's second argument is a category, so ex.Message is written as the
					// category and the formatted type-name text as the message.
					string message = string.Format (ExceptionMessages.EXCEPTION_ERROR , this.GetType().Name ) ;
					System.Diagnostics.Trace.Write ( message , ex.Message ) ;

				}

			}

			return manager ;

		}

		public XmlNode buildXml()
		{
			return null ;
		}

		#endregion

	}
}
