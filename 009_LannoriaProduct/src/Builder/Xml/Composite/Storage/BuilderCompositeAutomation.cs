using System;
using System.Xml;

using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Builder.Xml.Specialization.Storage;

using Lannoria.Product.Manager.Storage.Automation ;

using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	/// <summary>
	/// Description résumée de BuilderCompositeAutomation.
	/// </summary>
	internal class BuilderCompositeAutomation : IXmlBuilder
	{
		private XmlNode nodeAut ;
		private ManagerAutomation manager ;

		#region " constructor / destructor "

		internal BuilderCompositeAutomation ( XmlNode nodeAutomation , ManagerAutomation manager )
		{
			this.nodeAut = nodeAutomation ;
			this.manager = manager ;
		}

		#endregion
		
		#region " Public methodes "

		/// <summary>
		/// Build Object
		/// </summary>
		public object buildObject()
		{
			// Children are sorted by element name: automation and passthrough nodes go to their
			// own builders, and any other child is treated as an expansion.
			if ( nodeAut == null )
				return null ;

			// A node with another name skips the loop and still returns the manager, unlike the
			// other list builders, which return null.
			if ( nodeAut.Name == XmlDefinition.AUTOMATIONLIST_NODE ) 
			{
				//
				// Load Automation
				//
				foreach (XmlNode xmlNode in nodeAut.ChildNodes)
				{
					//
					// init current Product object
					//
					Automation product = new Automation();

					if ( xmlNode.Name == XmlDefinition.AUTOMATION_NODE ) 
					{

						try 
						{
							//
							// launch builder Automation
							//
							BuilderAutomation builderAut = new BuilderAutomation( xmlNode , product );
							builderAut.buildObject() ;
							//
							// Add product to a folder tree if it is included in XML file
							//
							manager.Add( product.ProductType.Name , product );

						}
						catch(Exception e) 
						{
							string message = string.Format (ExceptionMessages.EXCEPTION_ERROR , this.GetType().Name ) ;
							System.Diagnostics.Trace.Write ( message , e.Message ) ;
						
						} // try

						// continue keeps an automation node from falling through to the expansion
						// branch at the bottom of the loop.
						continue ;

					}

					//
					// Load PassThrough
					//
					if ( xmlNode.Name == XmlDefinition.PASSTHRU_NODE ) 
					{
						//
						// init current Product object
						//
						Passthrough passthru = new Passthrough();

						try 
						{
							//
							// launch builder Passthrough
							//
							BuilderPassthrough builderPassthrough = new BuilderPassthrough( xmlNode , passthru );
							builderPassthrough.buildObject() ;
							//
							// Add product to a folder tree if it is included in XML file
							//
							manager.passthroughMap.Add( passthru.ProductType.Name , passthru );
						}
						catch(Exception e) 
						{
							string message = string.Format (ExceptionMessages.EXCEPTION_ERROR , this.GetType().Name ) ;
							System.Diagnostics.Trace.Write ( message , e.Message ) ;
						
						} // try

						// continue keeps a passthrough node from also being built as an expansion.
						continue ;

					}

					//
					// init current Product object
					//
					Expansion expansion = new Expansion();

					try 
					{
						//
						// launch builder Expansion
						//

						BuilderExpansion builderExpansion = new BuilderExpansion( xmlNode , expansion );
						builderExpansion.buildObject() ;
						//
						// Add product to a folder tree if it is included in XML file
						//

						manager.expansionMap.Add( expansion.ProductType.Name , expansion );

					}
					catch(Exception e) 
					{
						string message = string.Format (ExceptionMessages.EXCEPTION_ERROR , this.GetType().Name ) ;
						System.Diagnostics.Trace.Write ( message , e.Message ) ;
					
					} // try

				} // foreach

			} // if

			return manager ;
		}

		public XmlNode buildXml()
		{
			return null ;
		}

		#endregion
	}
}
