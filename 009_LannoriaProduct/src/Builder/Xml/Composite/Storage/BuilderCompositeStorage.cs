/*
 * Reads the storage section of the product XML by looking up one list element per storage kind
 * (tape drive, hard disk, RAID, automation, auto-loader, subsystem, optical). Each list element
 * goes, with the matching sub-manager of ManagerStorage, to that kind's composite builder. Missing
 * sections come back from the indexer as null, and those builders then return without touching
 * their managers. buildObject ignores the builders' results and returns the ManagerStorage it
 * holds. buildXml calls the builders with null nodes and returns the subsystem builder's output.
 */
using System.Xml;

using Lannoria.Product.Manager.Storage ;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	/// <summary>
	/// Summary description for BuilderCompositeStorage.
	/// </summary>
	internal class BuilderCompositeStorage : IXmlBuilder
	{
		/// <summary>
		/// basic req.
		/// </summary>
		private XmlNode storage_node ;
		/// <summary>
		/// Must be non-null whenever storage_node is, since every step of buildObject reads a
		/// sub-manager from it.
		/// </summary>
		private ManagerStorage manager ;
	
		#region " constructor / destructor "

		internal BuilderCompositeStorage (XmlNode storage_node , ManagerStorage manager)
		{
			this.storage_node = storage_node ;
			this.manager = manager ;
		} // BuilderCompositeStorage ()

		#endregion

		#region " Public methodes "

		virtual public object buildObject()
		{
			// A missing storage section yields null and leaves every sub-manager untouched.
			if ( storage_node == null )
				return null ;

			// The lookup is by TAPEDRIVELIST_NODE, so a node found here always passes the tape
			// builder's own name check; a null node makes that builder return at once.
			XmlNode tapeDrive_nodeList = storage_node[XmlDefinition.TAPEDRIVELIST_NODE];
			BuilderCompositeTapeDrive compositeTapeDrive = new BuilderCompositeTapeDrive( tapeDrive_nodeList , manager.ManagerTapeDrive ) ;
			compositeTapeDrive.buildObject() ;
			
			XmlNode hardDisk_nodeList = storage_node[XmlDefinition.HARDDISKLIST_NODE];
			BuilderCompositeHardDisk compositeHardDisk = new BuilderCompositeHardDisk( hardDisk_nodeList , manager.ManagerHardDisk ) ;
			compositeHardDisk.buildObject() ;

			XmlNode raid_nodeList = storage_node[XmlDefinition.RAIDLIST_NODE];
			BuilderCompositeRAID compositeRAID = new BuilderCompositeRAID( raid_nodeList , manager.ManagerRAID ) ;
			compositeRAID.buildObject() ;

			// BuilderCompositeAutomation sorts automation, passthrough and all other children into
			// the manager, passthroughMap and expansionMap of ManagerAutomation.
			XmlNode automation_nodeList = storage_node[XmlDefinition.AUTOMATIONLIST_NODE];
			BuilderCompositeAutomation compositeAutomation = new BuilderCompositeAutomation( automation_nodeList , manager.ManagerAutomation ) ;
			compositeAutomation.buildObject() ;
			
			XmlNode autoLoader_nodeList = storage_node[XmlDefinition.AUTOLOADERLIST_NODE];
			BuilderCompositeAutoLoader compositeAutoLoader = new BuilderCompositeAutoLoader( autoLoader_nodeList , manager.ManagerAutoLoader ) ;
			compositeAutoLoader.buildObject() ;

			XmlNode subSystem_nodeList = storage_node[XmlDefinition.SUBSYSTEMLIST_NODE];
			BuilderCompositeSubSystem compositeSubSystem = new BuilderCompositeSubSystem( subSystem_nodeList , manager.ManagerSubSystem ) ;
			compositeSubSystem.buildObject() ;

			XmlNode optical_nodeList = storage_node[XmlDefinition.OPTICALLIST_NODE];
			// Created and run inline; its return value, like those above, is unused.
			new BuilderCompositeOptical( optical_nodeList , manager.ManagerOptical ).buildObject() ;

			return manager ;
		}

		/// <summary>
		/// Build node
		/// </summary>
		virtual public System.Xml.XmlNode buildXml()
		{
			// Every builder here receives a null node, so only its manager is available to it.
			XmlNode tapeDriveNodeList = null ;
			BuilderCompositeTapeDrive compositeTapeDrive = new BuilderCompositeTapeDrive( tapeDriveNodeList , manager.ManagerTapeDrive ) ;
			compositeTapeDrive.buildXml();

			XmlNode hardDiskNodeList = null ;
			BuilderCompositeHardDisk compositeHardDisk = new BuilderCompositeHardDisk( hardDiskNodeList , manager.ManagerHardDisk ) ;
			compositeHardDisk.buildXml();

			XmlNode raidNodeList = null ;
			BuilderCompositeRAID compositeRAID = new BuilderCompositeRAID( raidNodeList , manager.ManagerRAID ) ;
			compositeRAID.buildXml();

			XmlNode automationNodeList = null ;
			BuilderCompositeAutomation compositeAutomation = new BuilderCompositeAutomation( automationNodeList , manager.ManagerAutomation ) ;
			compositeAutomation.buildXml();

			XmlNode autoLoaderNodeList = null ;
			BuilderCompositeAutoLoader compositeAutoLoader = new BuilderCompositeAutoLoader( autoLoaderNodeList , manager.ManagerAutoLoader ) ;
			compositeAutoLoader.buildXml();

			XmlNode subSystemNodeList = null ;
			BuilderCompositeSubSystem compositeSubSystem = new BuilderCompositeSubSystem( subSystemNodeList , manager.ManagerSubSystem ) ;
			// Only this result reaches the caller; the earlier buildXml results are dropped.
			return compositeSubSystem.buildXml();
		}

		#endregion

	} // BuilderCompositeStorage
} // Lannoria.Product.Builder.Xml.Composite.Storage
