/*
 * Reads a subsystem list element into ManagerSubSystem: each child node gets a fresh SubSystem,
 * BuilderSubSystem fills it, and manager.Add stores it under its ProductType.Name. Failures are
 * caught per child and written to Trace, so later children still load. A null node, or one not
 * named SUBSYSTEMLIST_NODE, returns null rather than the manager.
 */
using System;
using System.Xml;

using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Builder.Xml.Specialization.Storage;
using Lannoria.Product.Manager.Storage.SubSystem ;
using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	/// <summary>
	/// Description résumée de BuilderCompositeSubSystem.
	/// </summary>
	internal class BuilderCompositeSubSystem : IXmlBuilder
	{
		private XmlNode node ;
		private ManagerSubSystem manager ;

		#region " constructor / destructor "

		internal BuilderCompositeSubSystem( XmlNode node , ManagerSubSystem manager )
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
			if ( node == null )
				return null ;

			if ( XmlDefinition.SUBSYSTEMLIST_NODE != node.Name)
			{
				return null;
			}

			// All child nodes are processed, comments included, since nothing checks their names.
			foreach ( XmlNode xmlChildNode in node.ChildNodes )
			{
				//
				// init current Product object
				//
				SubSystem product = new SubSystem() ;

				try 
				{
					//
					// launch builder 
					// 
					BuilderSubSystem builderSubSystem = new BuilderSubSystem( xmlChildNode , product );
					builderSubSystem.buildObject() ;

					//
					// Add product to a folder tree if it is included in XML file
					//
					manager.Add( product.ProductType.Name , product );
					
				}
				catch ( Exception ex ) 
				{

					// The type name is formatted into the message, and ex.Message lands in
					// Trace.Write's category argument.
					string message = string.Format ( ExceptionMessages.EXCEPTION_ERROR , this.GetType().Name ) ;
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
