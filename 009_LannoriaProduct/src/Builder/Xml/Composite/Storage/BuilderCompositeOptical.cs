/*
 * Loads optical drives from a list element. Only children named OPTICAL_NODE are built, each into
 * a fresh Optical through BuilderOptical and added to ManagerOptical under its ProductType.Name.
 * Any exception is traced and the loop carries on. A null node gives null; any other node, even
 * one with the wrong name, gives back the manager.
 */
using System;
using System.Xml;

using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Builder.Xml.Specialization.Storage;
using Lannoria.Product.Manager.Storage ;

using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	/// <summary>
	/// Description résumée de BuilderCompositeOptical.
	/// </summary>
	internal class BuilderCompositeOptical : IXmlBuilder
	{
		private XmlNode node ;
		private ManagerOptical manager ;

		#region " constructor / destructor "

		internal BuilderCompositeOptical( XmlNode node , ManagerOptical manager )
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

			// A list node with another name skips the loop but still returns the manager. The
			// hard-disk, RAID and subsystem builders return null in that case.
			if ( node.Name == XmlDefinition.OPTICALLIST_NODE ) 
			{
				// Pour tous
				foreach ( XmlNode xmlNode in node.ChildNodes )
				{
					// Other children, such as comments or whitespace, are passed over without a
					// trace entry.
					if ( xmlNode.Name == XmlDefinition.OPTICAL_NODE ) 
					{
						//
						// init current Product object
						//
						Optical product = new Optical() ;

						try 
						{
							//
							// launch builder 
							// 
							BuilderOptical builderOpt = new BuilderOptical( xmlNode , product );
							builderOpt.buildObject() ;
							//
							// Add product to a folder tree if it is included in XML file
							//
							manager.Add( product.ProductType.Name , product );

						}
						catch ( Exception ex ) 
						{

							string message = string.Format (ExceptionMessages.EXCEPTION_ERROR , this.GetType().Name ) ;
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
