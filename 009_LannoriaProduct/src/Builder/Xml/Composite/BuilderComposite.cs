/*
 * Fills a ManagerDevice from a product XML element by handing each top-level section (storage,
 * computer, accessories, application, main host bus adapter, operating system, networking, models)
 * to its own composite builder, together with the matching sub-manager of that same ManagerDevice.
 * The child builders record what they read in those sub-managers. Their return values are dropped,
 * and buildObject returns the manager it was given, or null when no node was supplied. buildXml
 * runs the section builders with null nodes and returns only what the network builder produces.
 */
using System;
using System.Xml;

using Lannoria.Product.Manager ;
using Lannoria.Product.Builder.Xml.Composite.Storage ;
using Lannoria.Product.Builder.Xml.Composite.Computer;
using Lannoria.Product.Builder.Xml.Composite.Accessories ;
using Lannoria.Product.Builder.Xml.Composite.Application ;
using Lannoria.Product.Builder.Xml.Composite.HostBusAdapter ;
using Lannoria.Product.Builder.Xml.Composite.OperatingSystem ;
using Lannoria.Product.Builder.Xml.Composite.Network ;
using Lannoria.Product.Builder.Xml.Composite.Models ;

namespace Lannoria.Product.Builder.Xml.Composite
{
	/// <summary>
	/// Summary description for BuilderComposite.
	/// </summary>
	public class BuilderComposite : IXmlBuilder
	{
		#region " fields "

		/// <summary>
		/// Root product element read by buildObject and exposed unchanged through XmlNodeProduct.
		/// </summary>
		private XmlNode node ;
		/// <summary>
		/// Aggregate of the per-section managers. buildObject dereferences it for every section, so
		/// it must be non-null whenever node is, or the ManagerStorage access throws
		/// NullReferenceException.
		/// </summary>
		public ManagerDevice manager ;
		#endregion

		#region " constructor / destructor "

        public BuilderComposite ( XmlNode node , ManagerDevice manager )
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
			// With no root node, no section is read and the caller gets null instead of the
			// manager.
			if ( node == null )
				return null ;
            
            // The XmlNode indexer returns the first child element with this name, or null when the
            // section is missing. BuilderCompositeStorage returns at once on null, leaving
            // ManagerStorage unchanged.
            XmlNode nodeStorage = node[XmlDefinition.STORAGE_NODE];
			BuilderCompositeStorage composite = new BuilderCompositeStorage( nodeStorage , manager.ManagerStorage ) ;
			composite.buildObject() ;

            XmlNode nodeComputer = node[XmlDefinition.COMPUTER_NODE];
			BuilderCompositeComputer compositeComput = new BuilderCompositeComputer( nodeComputer , manager.ManagerComputer ) ;
			compositeComput.buildObject() ;

            XmlNode nodeAccessories = node[XmlDefinition.ACCESSORIES_NODE];
			BuilderCompositeAccessories compositeAccessories = new BuilderCompositeAccessories( nodeAccessories , manager.ManagerAccessories ) ;
			compositeAccessories.buildObject() ;

			XmlNode nodeApplication = node[XmlDefinition.APPLICATION_NODE];
			BuilderCompositeApplication compositeApplication = new BuilderCompositeApplication( nodeApplication , manager.ManagerApplication ) ;
			compositeApplication.buildObject() ;

			// Only the first child named MAIN_HBA_NODE is passed on to fill ManagerHostBusAdapter.
			XmlNode nodeMainHBA = node[XmlDefinition.MAIN_HBA_NODE ];
			BuilderCompositeHostBusAdapter compositeMainHBA = new BuilderCompositeHostBusAdapter( nodeMainHBA , manager.ManagerHostBusAdapter ) ;
			compositeMainHBA.buildObject() ;

            XmlNode nodeOS = node[XmlDefinition.OPERATING_SYSTEM_NODE];
			BuilderCompositeOperatingSystem compositeOS = new BuilderCompositeOperatingSystem( nodeOS , manager.ManagerOperatingSystem ) ;
			compositeOS.buildObject() ;

            XmlNode nodeNetwork = node[XmlDefinition.NETWORKING_NODE];
			BuilderCompositeNetwork compositeNetwork = new BuilderCompositeNetwork( nodeNetwork , manager.ManagerNetwork ) ;
			compositeNetwork.buildObject() ; 
            
            XmlNode nodeModel = node[XmlDefinition.MODELS_NODE];
			BuilderCompositeModels compositeModel = new BuilderCompositeModels( nodeModel , manager.ManagerModels ) ;
			compositeModel.buildObject() ; 

            // This is the same object passed to the constructor, so a second call works on
            // sub-managers already filled by the first.
            return manager;
		}

		/// <summary>
		/// Build node
		/// </summary>
		public XmlNode buildXml()
		{
			// Each section builder is created with a null node, so only its manager is available
			// to it.
			XmlNode nodeStorage = null ;
			Storage.BuilderCompositeStorage composite = new Storage.BuilderCompositeStorage( nodeStorage , manager.ManagerStorage ) ;
			composite.buildXml() ;

			XmlNode nodeComputer = null ;
			BuilderCompositeComputer compositeComput = new BuilderCompositeComputer( nodeComputer , manager.ManagerComputer ) ;
			compositeComput.buildXml() ;

			XmlNode nodeAccessories = null ; 
			BuilderCompositeAccessories compositeAccessories = new BuilderCompositeAccessories( nodeAccessories , manager.ManagerAccessories ) ;
			compositeAccessories.buildXml() ;

			XmlNode nodeApplication = null ;
			BuilderCompositeApplication compositeApplication = new BuilderCompositeApplication( nodeApplication , manager.ManagerApplication ) ;
			compositeApplication.buildXml() ;

			XmlNode nodeMainHBA = null ; ;
			BuilderCompositeHostBusAdapter compositeMainHBA = new BuilderCompositeHostBusAdapter( nodeMainHBA , manager.ManagerHostBusAdapter ) ;
			compositeMainHBA.buildXml() ;

			XmlNode nodeOS = null ;
			BuilderCompositeOperatingSystem compositeOS = new BuilderCompositeOperatingSystem( nodeOS , manager.ManagerOperatingSystem ) ;
			compositeOS.buildXml() ;

			XmlNode nodeNetwork = null ;
			BuilderCompositeNetwork compositeNetwork = new BuilderCompositeNetwork( nodeNetwork , manager.ManagerNetwork ) ;
			// Only the network builder's XML reaches the caller; the results of the earlier
			// buildXml calls are not kept.
			return compositeNetwork.buildXml() ;

		} // buildXml

		#endregion
	
		#region " Properties "

		public XmlNode XmlNodeProduct
		{
			get 
			{
				return node ;
			}
		}

		private ManagerDevice ManagerDevice
		{
			get
			{
				return this.manager ;
			}
		}
		#endregion
	}
}
