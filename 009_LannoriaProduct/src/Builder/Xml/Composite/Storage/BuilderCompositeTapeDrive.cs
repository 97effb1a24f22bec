/*
 * Loads tape drives from a tape-drive list element into ManagerTapeDrive. Only children named
 * TAPEDRIVE_NODE are built: each gets a fresh TapeDrive, BuilderTapeDrive fills it, and
 * manager.Add stores it under its ProductType.Name, with exceptions traced per child. A null node
 * returns null; any other node returns the manager, whether or not its name matched.
 */
using System;
using System.Xml;

using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Builder.Xml.Specialization.Storage;

using Lannoria.Product.Manager.Storage.TapeDrive ;

using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	/// <summary>
	/// Description résumée de BuilderCompositeTapeDrive.
	/// </summary>
	internal class BuilderCompositeTapeDrive : IXmlBuilder
	{
		private XmlNode node ;
		private ManagerTapeDrive manager ;

		#region " constructor / destructor "

		internal BuilderCompositeTapeDrive( XmlNode node , ManagerTapeDrive manager )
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

			//-----------------------------
			// TapeDrive
			//-----------------------------
			if ( node.Name == XmlDefinition.TAPEDRIVELIST_NODE ) 
			{
				// Pour tous
				foreach ( XmlNode xmlNode in node.ChildNodes )
				{
					// Non-matching children, comments and whitespace among them, are skipped
					// without any trace output.
					if ( xmlNode.Name == XmlDefinition.TAPEDRIVE_NODE ) 
					{
						//
						// init current Product object
						//
						TapeDrive product = new TapeDrive() ;

						try 
						{
							//
							// launch builder Tape Drive
							// 

							BuilderTapeDrive builderTape = new BuilderTapeDrive( xmlNode , product );
							// An exception here skips the Add, so a partly filled drive never
							// reaches the manager.
							builderTape.buildObject() ;

							//
							// Add product to a folder tree if it is included in XML file
							//
							manager.Add( product.ProductType.Name , product );

						}
						catch ( Exception ex ) 
						{

							string message = string.Format ( ExceptionMessages.EXCEPTION_ERROR , this.GetType().Name ) ;
							System.Diagnostics.Trace.Write ( message , ex.Message ) ;

						}

					}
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
