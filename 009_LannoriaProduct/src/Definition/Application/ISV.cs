/*
 * Defines an ISV application entry and the nested types that describe its products. An ISV holds a
 * collection of product entries behind a read-only property. Each _ISVProductType carries an ID,
 * performance data, backup and restore parameters, and a list of configurations, and each
 * _Configuration owns one part number record with a topology and a numeric range. Every nested
 * object is created with its owner, so Print can descend from ISV to product, configuration and
 * part number without null checks, as long as no setter assigns null.
 */
using System.Diagnostics;
using System;


using Lannoria.Product.Collection;

using Lannoria.Common.Quantity.Complex;

namespace Lannoria.Product.Definition.Application
{
	[Serializable]
	public class ISV : ApplicationDevice
	{
		#region Public 'Public' Methods
		/// <summary>
		/// Private, so the collection itself cannot be replaced; callers still add and remove items
		/// through OSReferences_.
		/// </summary>
		private ISVProductTypeCollection OSReferences = new ISVProductTypeCollection();

		#region Public 'Public' Properties
		/// <summary>
		/// Returns the same collection instance each time, so items added through it are the ones
		/// Print walks.
		/// </summary>
		public ISVProductTypeCollection OSReferences_ { get	{ return OSReferences; } }
		#endregion

		/// <summary>
		/// Each entry prints between the ISV markers, and base.Print adds the ProductType last.
		/// </summary>
		public override void Print()
		{
			Trace.Write(" Class ISV Start *****", String.Empty );

			
			for ( int i = 0; i < OSReferences.Count; i++)
				OSReferences[i].Print();

			Trace.Write(" Class ISV End *****", String.Empty );
			base.Print();
		}
		
		#endregion

		#region _ISVProductType
		/// <summary>
		/// Holds one ISV product's data and prints it as a nested block inside the ISV output.
		/// </summary>
		[Serializable]
		public class _ISVProductType
		{
			
			#region _ISVProductType 'Public' Methods
			
			#region Public 'Public' Properties
			
			public string ID
			{
				get { return strID; }
				set { strID = value; }	
			}

			/// <summary>
			/// The setter accepts null, after which Print throws at performance.Print.
			/// </summary>
			public Performance Performance
			{
				get { return (Performance)performance; }
				set { performance = value; }	
			}

			public _ParameterType ParameterType
			{
				get { return parameterType; }
				set { parameterType = value; }	
			}

			#endregion

			public ConfigurationCollection arrConfigurations = new ConfigurationCollection();

			/// <summary>
			/// Prints the ID, then the performance and parameters through their own Print, then
			/// each configuration in list order.
			/// </summary>
			public void Print()
			{	
				int index = 0;

				Trace.Write(" Class _ISVProductType Start *****", String.Empty );

				Trace.Write( strID ,"StrID");

				performance.Print();

				parameterType.Print();

				index =0;
				while(index < arrConfigurations.Count)
				{
					arrConfigurations[index].Print();
					index++;
				}

				Trace.Write(" Class _ISVProductType End *****", String.Empty );
			}
			
			#endregion
				
			

			#region _ISVProduct-_Configuration
			/// <summary>
			/// One configuration of an ISV product: a type, a license type and the part number
			/// record it uses.
			/// </summary>
			[Serializable]
			public class _Configuration
			{
				#region _ISVProduct-_Configuration 'Public' Methods

				#region Public 'Public' Properties
				public string Type
				{
					get { return type; }
					set { type = value; }	
				}

				public string LicenseType
				{
					get { return licenseType; }
					set { licenseType = value; }	
				}

				public _ISV_PartNumber IsvPartNumber
				{
					get { return isvPartNumber; }
					set { isvPartNumber = value; }	
				}

				#endregion

				/// <summary>
				/// Both strings start empty rather than null, so Print writes an empty string when
				/// nothing was assigned.
				/// </summary>
				public _Configuration()
				{
					type		= string.Empty;
					licenseType	= string.Empty;
				}

				/// <summary>
				/// isvPartNumber is created with the object; assigning null through IsvPartNumber
				/// makes this Print throw.
				/// </summary>
				public void Print()
				{
					Trace.Write(" Class _Configuration Start *****", String.Empty );

					Trace.Write("Type",type);

					Trace.Write("LicenseType",licenseType);

					isvPartNumber.Print();

					Trace.Write(" Class _Configuration End *****", String.Empty );
				}
				#endregion
				
				#region Data Members
				string type;
				string licenseType;
				_ISV_PartNumber isvPartNumber = new _ISV_PartNumber();
				#endregion

				#region Configuration-PartNumber
				/// <summary>
				/// Part number record for a configuration: a topology name, a UInt32 minimum and
				/// maximum, and a PartNumber object.
				/// </summary>
				[Serializable]
				public class _ISV_PartNumber
				{

					#region Configuration-PartNumber 'Public' Methods
					/// <summary>
					/// Defaults are an empty topology and a range from 0 to 0. The setters store
					/// any values given, with no check that MinRange stays at or below MaxRange.
					/// </summary>
					public _ISV_PartNumber()
					{
						topology	= string.Empty;
						minRange	= 0;
						maxRange	= 0;
					}

					#region Public 'Public' Properties

					public PartNumber PartNumber
					{
						get { return partNumber; }
						set { partNumber = value; }	
					}

					public string Topology
					{
						get { return topology; }
						set { topology = value; }	
					}

					public UInt32 MinRange
					{
						get { return minRange; }
						set { minRange = value; }	
					}

					public UInt32 MaxRange
					{
						get { return maxRange; }
						set { maxRange = value; }	
					}

					#endregion

					/// <summary>
					/// Writes the topology, then the part number, then MaxRange before MinRange;
					/// for a range from 2 to 8 the trace shows 8, then 2.
					/// </summary>
					public void Print()
					{

						Trace.Write(" Class _ISV_PartNumber Start *****", String.Empty );
						
						Trace.Write(topology,"Topology");

						partNumber.Print();
						
						Trace.Write( maxRange.ToString() ,		"MaxRange");

						Trace.Write( minRange.ToString() ,		"MinRange");

						Trace.Write(" Class _ISV_PartNumber Ends *****", String.Empty );
					}
					
					#endregion

					#region Data Members
					string		topology;
					UInt32		minRange;
					UInt32		maxRange;
					PartNumber	partNumber = new PartNumber();
					#endregion
					
				}
				#endregion
			}
			#endregion

			#region _ISVProduct-_ParameterType
			/// <summary>
			/// Backup and restore parameters for one ISV product: float ratios and rates, UInt32
			/// limits and support values, and three flags.
			/// </summary>
			[Serializable]
			public class _ParameterType
			{

				#region _ISVProduct-_ParameterType 'Public' Methods

				#region Public 'Public' Properties

				public float ComprehensiveBackupRatio   
				{
					get { return comprehensiveBackupRatio; }
					set { comprehensiveBackupRatio = value; }	
				}

				public float DifferentialBackupRatio   
				{
					get { return differentialBackupRatio; }
					set { differentialBackupRatio = value; }	
				}

				public float IncrementalBackupRatio   
				{
					get { return incrementalBackupRatio; }
					set { incrementalBackupRatio = value; }	
				}

				public float ComprehensiveRestoreRate   
				{
					get { return comprehensiveRestoreRate; }
					set { comprehensiveRestoreRate = value; }	
				}

				public float DifferentialRestoreRate   
				{
					get { return differentialRestoreRate; }
					set { differentialRestoreRate = value; }	
				}

				public float IncrementalRestoreRate   
				{
					get { return incrementalRestoreRate; }
					set { incrementalRestoreRate = value; }	
				}

				public UInt32 MaxLanServers   
				{
					get { return maxLanServers; }
					set { maxLanServers = value; }	
				}

				public UInt32 MaxSanServers   
				{
					get { return maxSanServers; }
					set { maxSanServers = value; }	
				}

				public UInt32 MaxLanDrives   
				{
					get { return maxLanDrives; }
					set { maxLanDrives = value; }	
				}

				public UInt32 MaxSanDrives   
				{
					get { return maxSanDrives; }
					set { maxSanDrives = value; }	
				}

				public UInt32 SanClusterSupport   
				{
					get { return sanClusterSupport; }
					set { sanClusterSupport = value; }	
				}

				public UInt32 DasClusterSupport   
				{
					get { return dasClusterSupport; }
					set { dasClusterSupport = value; }	
				}

				public UInt32 MaxSanLibraries   
				{
					get { return maxSanLibraries; }
					set { maxSanLibraries = value; }	
				}

				public UInt32 MaxDasLibraries   
				{
					get { return maxDasLibraries; }
					set { maxDasLibraries = value; }	
				}

				public UInt32 LibraryPartitionSupport   
				{
					get { return libraryPartitionSupport; }
					set { libraryPartitionSupport = value; }	
				}

				public  bool MultiplexingSupport
				{
					get { return multiplexingSupport; }
					set { multiplexingSupport = value; }	
				}

				public  bool Heterogeneous
				{
					get { return heterogeneous; }
					set { heterogeneous = value; }	
				}

				public  bool MaxCartridgesBackupJob
				{
					get { return maxCartridgesBackupJob; }
					set { maxCartridgesBackupJob = value; }	
				}

				#endregion

				/// <summary>
				/// Every ratio and rate starts at 1, every UInt32 limit and support value at 0, and
				/// all three flags at true, so an unset instance prints 1, 0 and True.
				/// </summary>
				public _ParameterType()
				{
					comprehensiveBackupRatio	= 1;
					differentialBackupRatio		= 1;
					incrementalBackupRatio		= 1;
					comprehensiveRestoreRate	= 1;
					differentialRestoreRate		= 1;
					incrementalRestoreRate		= 1;

					maxLanServers				= 0;
					maxSanServers				= 0;
					maxLanDrives				= 0;
					maxSanDrives				= 0;
					sanClusterSupport			= 0;
					dasClusterSupport			= 0;
					maxSanLibraries				= 0;
					maxDasLibraries				= 0;
					libraryPartitionSupport		= 0;
					multiplexingSupport			= true;
					heterogeneous				= true;
					maxCartridgesBackupJob		= true;
				}


				public void Print()
				{
					// Values are written in alphabetical order of their labels, not in declaration
					// order; a new field needs its own line here to appear in the trace.
					Trace.Write(" Class _ParameterType Start *****", String.Empty );

					// float.ToString follows the current culture, so a ratio of 1.5 can print as
					// 1,5 under some locales.
					Trace.Write( comprehensiveBackupRatio.ToString() ,"ComprehensiveBackupRatio");

					Trace.Write( comprehensiveRestoreRate.ToString() , "ComprehensiveRestoreRate");

					Trace.Write( dasClusterSupport.ToString() ,		"DasClusterSupport");

					Trace.Write( differentialBackupRatio.ToString() ,"DifferentialBackupRatio");

					Trace.Write( differentialRestoreRate.ToString() ,		"DifferentialRestoreRate");

					Trace.Write( heterogeneous.ToString() ,		"heterogeneous");

					Trace.Write( incrementalBackupRatio.ToString() ,		"IncrementalBackupRatio");

					Trace.Write( incrementalRestoreRate.ToString() ,		"IncrementalRestoreRate");

					Trace.Write( libraryPartitionSupport.ToString() ,		"LibraryPartitionSupport");

					Trace.Write( maxCartridgesBackupJob.ToString() ,	"MaxCartridgesBackupJob");

					Trace.Write( maxDasLibraries.ToString() ,		"MaxDasLibraries");

					Trace.Write( maxLanDrives.ToString() ,		"MaxLanDrives");

					Trace.Write( maxLanServers.ToString() ,		"MaxLanServers");

					Trace.Write( maxSanDrives.ToString() ,		"MaxSanDrives");

					Trace.Write( maxSanLibraries.ToString() ,		"MaxSanLibraries");

					Trace.Write( maxSanServers.ToString() ,		"MaxSanServers");

					Trace.Write( multiplexingSupport.ToString() ,		"MultiplexingSupport");

					Trace.Write( sanClusterSupport.ToString() ,		"SanClusterSupport");

					Trace.Write(" Class _ParameterType End *****", String.Empty );
				}

				#endregion

					
				#region Data Members
				float comprehensiveBackupRatio;   
				float differentialBackupRatio; 
				float incrementalBackupRatio;
				float comprehensiveRestoreRate;
				float differentialRestoreRate;  
				float incrementalRestoreRate;

				UInt32 maxLanServers;
				UInt32 maxSanServers;
				UInt32 maxLanDrives;
				UInt32 maxSanDrives;
				UInt32 sanClusterSupport;
				UInt32 dasClusterSupport;
				UInt32 maxSanLibraries;
				UInt32 maxDasLibraries;
				UInt32 libraryPartitionSupport;
				bool multiplexingSupport;
				bool heterogeneous;
				bool maxCartridgesBackupJob;
				#endregion

			}
			#endregion
				
			#region Data Members
			/// <summary>
			/// strID has no initializer, so ID reads null until set. The other two members are
			/// built with each product entry so that Print can call them directly.
			/// </summary>
			string strID;
			Performance performance = new Performance();

			_ParameterType parameterType = new _ParameterType();
			#endregion
	}
		#endregion
	}
}
