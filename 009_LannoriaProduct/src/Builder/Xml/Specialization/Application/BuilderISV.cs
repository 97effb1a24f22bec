/*
 * Builds an ISV object from its XML node by reading every OS reference child before the base
 * builders fill the shared application and device fields. Each OS reference may carry an optional
 * performance section, an optional parameter section and any number of configurations. Control
 * runs from buildObject to GetAllOSReferenceNodeInfo, then GetOSReferenceNodeInfo for each
 * reference, then GetAllConfigurationInfo, then GetConfigurationInfo for each configuration. Each
 * level adds its new child object to the parent's list only when the level below reports success.
 * The reference ID and the part number's topology and range come from attributes taken by
 * position, so attribute order in the XML matters.
 */
using System;
using System.Xml;

using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Application;

namespace Lannoria.Product.Builder.Xml.Specialization.Application
{
	internal class BuilderISV : BuilderApplication
	{
		/// <summary>
		/// The base class keeps its node and object private, so the OS reference methods here use
		/// these copies.
		/// </summary>
		private System.Xml.XmlNode nodeISV;
		private ISV                iSV;

		internal BuilderISV ( System.Xml.XmlNode nodeISV, ISV iSV ) : base ( nodeISV, iSV )
		{
			this.nodeISV = nodeISV;
			this.iSV     = iSV;
		}

		/// <summary>
		/// Subclass fields are filled first; the application and device fields are written
		/// afterwards by the base call at the end.
		/// </summary>
		public override Object buildObject()
		{
			// Returns null before the base runs, so a missing ISV node reads no OS references.
			if(( nodeISV == null )  || ( iSV == null )) 
			{
				return null;
			}

			GetAllOSReferenceNodeInfo ();

			return base.buildObject ();
		}

		private Boolean GetAllOSReferenceNodeInfo ()
		{
			// Starts false, so an ISV with no OS reference children reports failure. With
			// references present it reports only the last reference's result, and buildObject
			// ignores the return either way.
			Boolean status = false;

			XmlNodeList nodeList = nodeISV.SelectNodes (XmlDefinition.APP_OS_REFERENCE);

			if( nodeList.Count > 0 )
			{
				int iLen = nodeList.Count;
				for( int i=0; i<iLen; i++ )
				{
					// Each reference gets a fresh product type, so the entries added to
					// OSReferences_ share no state.
					ISV._ISVProductType isvProductType = new ISV._ISVProductType();
					XmlNode n = nodeList.Item (i);
					status = GetOSReferenceNodeInfo ( n, isvProductType );
					if( status ) iSV.OSReferences_.Add ( isvProductType );
				}
			}

			return status;
		}

		private Boolean GetOSReferenceNodeInfo ( XmlNode osRefNode, ISV._ISVProductType isvProductType )
		{
			Boolean status = true;

			if ( osRefNode != null )
			{
				// The ID is taken from attribute position 0, not from a name, so reordering the
				// attributes in the XML changes which value lands here.
				isvProductType.ID = Lannoria.Common.XmlUtils.Definitions.getAttributeValue ( osRefNode, 0 ) ;
				XmlNode nodePerf = osRefNode.SelectSingleNode ( XmlDefinition.APP_PERFORMANCE );
				if ( nodePerf != null )
				{
					// Each later step assigns status again, so a failed performance or parameter
					// read does not keep the reference out of the list. Only the configuration
					// result, assigned last, decides whether the caller adds it.
					status = GetPerformanceInfo ( nodePerf, isvProductType.Performance );
				}
				XmlNode nodeParameter = osRefNode.SelectSingleNode ( XmlDefinition.PARAMETERS );
				if ( nodeParameter != null )
				{
					status = GetParameterTypeInfo ( nodeParameter, isvProductType.ParameterType );
				}
				//Get Configuration Info
				status = GetAllConfigurationInfo ( osRefNode, isvProductType );
			}
			else
			{
				status = false;
			}

			return status;
		}

		/// <summary>
		/// Returns true when the reference has no configurations. Otherwise it returns the last
		/// configuration's result, while every configuration that succeeded is still added.
		/// </summary>
		public Boolean GetAllConfigurationInfo ( XmlNode osRefNode, ISV._ISVProductType isvProductType )
		{
			Boolean status = true;

			XmlNodeList nodeList = osRefNode.SelectNodes ( XmlDefinition.CONFIGURATION );

			if( nodeList.Count > 0 )
			{
				for( int i=0; i<nodeList.Count;i++ )
				{
					XmlNode n = nodeList.Item (i);
					
					// Each configuration is created fresh and added only after a successful read,
					// so a failed one leaves no partial entry in arrConfigurations.
					ISV._ISVProductType._Configuration configuration = new ISV._ISVProductType._Configuration();
					status = GetConfigurationInfo ( n, configuration );
					if( status ) isvProductType.arrConfigurations.Add(configuration);
				}
			}

			return status;
		}

		/// <summary>
		/// The part number element is optional. Without it the configuration counts as successful
		/// and its part number stays as constructed.
		/// </summary>
		private Boolean GetConfigurationInfo ( XmlNode cnfgNode, ISV._ISVProductType._Configuration configuration )
		{
			Boolean status = true;

			configuration.Type = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( cnfgNode, XmlDefinition.TYPE );
			configuration.LicenseType = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( cnfgNode, XmlDefinition.LICENCE_TYPE );

			XmlNode nodePartNumber = cnfgNode.SelectSingleNode ( XmlDefinition.PARTNUMBER_NODE );
			if ( nodePartNumber != null )
			{
				// Attributes 0, 1 and 2 fill topology, minimum and maximum in that order, by
				// position and not by name. For an element whose second and third attributes are
				// "1" and "4", MinRange becomes 1 and MaxRange 4.
				configuration.IsvPartNumber.Topology = Lannoria.Common.XmlUtils.Definitions.getAttributeValue( nodePartNumber, 0 ); 
				configuration.IsvPartNumber.MinRange = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.getAttributeValue( nodePartNumber, 1 ) );
				configuration.IsvPartNumber.MaxRange = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.getAttributeValue( nodePartNumber, 2 ) );
				// The configuration's status is the result of this part number read, and that
				// result decides whether GetAllConfigurationInfo adds it.
				status = GetPartNumber ( nodePartNumber, configuration.IsvPartNumber.PartNumber );
			}

			return status;
		}

		private Boolean GetParameterTypeInfo ( XmlNode paramNode, ISV._ISVProductType._ParameterType parameterType )
		{
			Boolean status = true;

			// Ratios and rates are parsed as double and narrowed to float. A value such as 0.1 is
			// therefore stored as the float nearest to it, with less precision than the double.
			parameterType.ComprehensiveBackupRatio = (float) Lannoria.Common.XmlUtils.Definitions.ToDouble ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.COMP_BACKUP_RATIO ));
			parameterType.DifferentialBackupRatio  = (float) Lannoria.Common.XmlUtils.Definitions.ToDouble ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.DIFF_BACKUP_RATIO ));
			parameterType.IncrementalBackupRatio   = (float) Lannoria.Common.XmlUtils.Definitions.ToDouble ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.INCR_BACKUP_RATIO ));
			parameterType.ComprehensiveRestoreRate = (float) Lannoria.Common.XmlUtils.Definitions.ToDouble ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.COMPR_RESTORE_RATE ));
			parameterType.DifferentialRestoreRate  = (float) Lannoria.Common.XmlUtils.Definitions.ToDouble ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.DIFF_RESTORE_RATE ));
			parameterType.IncrementalRestoreRate   = (float) Lannoria.Common.XmlUtils.Definitions.ToDouble ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.INCR_RESTORE_RATE ));

			// Server, drive, library and cluster limits are parsed as unsigned integers from the
			// child values.
			parameterType.MaxLanServers   = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.MAX_LAN_SERVERS    ) );
			parameterType.MaxSanServers   = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.MAX_SAN_SERVERS    ) );
			parameterType.MaxLanDrives    = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.MAX_LAN_DRIVES     ) );
			parameterType.MaxSanDrives    = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.MAX_SAN_DRIVES     ) );
			parameterType.SanClusterSupport    = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.SAN_CLUSTER_SUPP     ) );
			parameterType.DasClusterSupport    = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.DAS_CLUSTER_SUPP     ) );
			parameterType.MaxSanLibraries = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.MAX_SAN_LIBS   ) );
			parameterType.MaxDasLibraries = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.MAX_DAS_LIBS   ) );
			parameterType.LibraryPartitionSupport = Lannoria.Common.XmlUtils.Definitions.ToUInt ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.LIB_PARTITION_SUPP ) );
			parameterType.MultiplexingSupport     = Lannoria.Common.XmlUtils.Definitions.ToBoolean ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.MULTILEX_SUPP       ) );
			parameterType.Heterogeneous           = Lannoria.Common.XmlUtils.Definitions.ToBoolean ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.HETEROGENEOUS         ) );
			parameterType.MaxCartridgesBackupJob  = Lannoria.Common.XmlUtils.Definitions.ToBoolean ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue ( paramNode, XmlDefinition.MAX_CARTRIDGE_JOB    ) );

			// No step here sets status to false, so parameter parsing always reports success.
			return status;

		}

		public override XmlNode buildXml ()
		{
			return base.buildXml ();
		}
	}
}
