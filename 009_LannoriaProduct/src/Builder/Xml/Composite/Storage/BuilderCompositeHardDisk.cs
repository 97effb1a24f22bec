/*
 * Reads a hard-disk list element: each child node becomes a new HardDisk, filled by
 * BuilderHardDisk and added to ManagerHardDisk under its ProductType.Name. Exceptions are caught
 * per child and sent to Trace, so one bad entry drops only itself. A null node, or one not named
 * HARDDISKLIST_NODE, gives null instead of the manager.
 */
using System;
using System.Xml;

using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Builder.Xml.Specialization.Storage;

using Lannoria.Product.Manager.Storage.HardDisk ;
using Lannoria.Common.Exceptions ;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	/// <summary>
	/// Description résumée de BuilderCompositeHardDisk.
	/// </summary>
	internal class BuilderCompositeHardDisk : IXmlBuilder
	{
		private XmlNode node ;
		private ManagerHardDisk manager ;

		#region " constructor / destructor "

		internal BuilderCompositeHardDisk ( XmlNode node , ManagerHardDisk mgr )
		{
			this.node = node ;
			this.manager = mgr ;
		}
		#endregion

		#region " Public methodes "

		/// <summary>
		/// Build Object
		/// </summary>
		public object buildObject()
		{
			if ( node == null )
				return null ;

			if ( XmlDefinition.HARDDISKLIST_NODE != node.Name)
			{
				return null;
			}

			foreach ( XmlNode xmlChildNode in node.ChildNodes )
			{
				HardDisk product = new HardDisk() ;

				try 
				{
					//
					// launch builder 
					// 
					BuilderHardDisk builderHardDisk = new BuilderHardDisk( xmlChildNode , product );
					// If this throws, the Add below is skipped, so a partly built product is never
					// registered.
					builderHardDisk.buildObject() ;

					//
					// Add product to a folder tree if it is included in XML file
					//
					manager.Add ( product.ProductType.Name , product );
					
				}
				catch ( Exception ex ) 
				{

					string message = string.Format ( ExceptionMessages.EXCEPTION_ERROR , this.GetType().Name ) ;
					System.Diagnostics.Trace.Write ( message , ex.Message ) ;

				}

			}

			// The manager is returned even when every child failed.
			return manager ;
		}

		/// <summary>
		/// Build xml
		/// </summary>
		public XmlNode buildXml()
		{
			return null ;
		}

		#endregion
	}
}
