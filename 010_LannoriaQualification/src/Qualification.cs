/*
 * Answers compatibility questions for one named qualification using its MatrixMap, whose matrices
 * test whether two device types pair up, whether two devices are compatible, and which devices
 * qualify alongside a given one. IsValid checks devices already in a Query against each other
 * selected type. The GetX methods instead grow the Query with candidates of one target type, then
 * prune those that clash with the rest of the selection. In every pass a matrix is skipped when
 * the query names a non-empty QualSource different from the matrix's own.
 */
using System;
using Lannoria.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Manager;
using Lannoria.Product.Collection;
using Lannoria.Qualification.Collection;
using Lannoria.Qualification.Matrix;
using Lannoria.Qualification.Rule;

namespace Lannoria.Qualification
{
	[Serializable]
	public class Qualification
	{
		private string name = null;
		private MatrixMap table = new MatrixMap();

		#region Public Interface

		public Qualification(string name) 
		{
			this.name = name;
		}

		public string Name
		{
			get 
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		internal MatrixMap Matrices 
		{
			get 
			{
				return table;
			}
			set 
			{
				table = value;
			}
		}

		/// <summary>
		/// Visits every ordered pair of distinct, non-empty type lists, so each pair is seen twice,
		/// and every matrix IsMatch accepts for the pair must pass CheckCompatibility. Returns
		/// false at the first failure, and also when no matrix matched any pair, which includes a
		/// query with fewer than two non-empty types. Example: Servers holding S1 and HBA holding
		/// H1, H2 is checked as (Servers, HBA) and (HBA, Servers), each over two device pairs.
		/// </summary>
		private bool DetermineIsValid(Query query)
		{	
			bool foundCombination = false;
			foreach (System.Collections.DictionaryEntry entry in query.DeviceMapCollection.DictionaryEntries)
			{ 
				DeviceMap listOne = (DeviceMap)entry.Value;
				string Typeone = (string)entry.Key;
				if(listOne.Count >= 1)
				{ 
					foreach (System.Collections.DictionaryEntry innerEntry in query.DeviceMapCollection.DictionaryEntries)  
					{ 

						DeviceMap listTwo = (DeviceMap)innerEntry.Value; 
						string Typetwo = (string)innerEntry.Key;
						if(listTwo.Count >= 1 && Typetwo != Typeone)  
						{ 
							foreach(Matrix.Matrix current in Matrices)
							{
								string matrixQual = query.QualSource;
								string sourceQual = current.QualSource;
								// An empty query QualSource lets matrices from every source apply;
								// otherwise only matrices with the same QualSource are considered.
								if(!(matrixQual.Equals(string.Empty)) )
								{
									if(!(matrixQual.Equals(sourceQual)))
									{
										continue;
									}
								}

 								if(current.IsMatch(Typeone, Typetwo))
								{
									foundCombination = true;
									if(!CheckCompatibility( Matrices[current], listOne, listTwo, query))
									{
										return false;
									}
								}
							}
						}
					}
				}
			}
			if(foundCombination)
			{
				return true;
			}else
			{
				return false;
			}
		}


		/// <summary>
		/// Tests the full cross product of the two lists and stops at the first incompatible pair;
		/// an empty list on either side returns true.
		/// </summary>
		private bool CheckCompatibility(Matrix.Matrix matrix, DeviceMap listOne, DeviceMap listTwo, Query query)  
		{ 
		
			foreach (Device one in listOne)  
			{ 
				foreach(Device two in listTwo)  
				{ 
					if (!matrix.DetermineCompatibility(one, two, query))  
					{ 
						return false; 
					}
				}
			}
			return true;
		}


		/// <summary>
		/// For each non-empty type list the target type pairs with, asks every applicable matrix
		/// for the devices qualified alongside each selected device and adds them to the query,
		/// then calls DisqualifyDevices. The order matters: candidates gathered from all types are
		/// added first and only then pruned against the other types.
		/// </summary>
		private void GetCompatibleDevices(Query query, string DeviceType)
		{ 
			foreach (System.Collections.DictionaryEntry entry in query.DeviceMapCollection.DictionaryEntries)
			{ 
				DeviceMap list = (DeviceMap)entry.Value;
				string listType = (string)entry.Key;
				if(list.Count >= 1)
				{ 
					foreach(Matrix.Matrix current in Matrices)
					{
						string matrixQual = query.QualSource;
						string sourceQual = current.QualSource;
						if(!(matrixQual.Equals(string.Empty)) )	
						{
							if(!(matrixQual.Equals(sourceQual)))
							{
								continue;
							}
						}
						if(current.IsMatch(DeviceType,listType))
						{
							foreach (Device oneDevice in list)  
							{							
								DeviceMap devices = current.buildQualifiedList(oneDevice, query); 
								foreach (Device innerDev in devices) 
								{ 
									query.Add(innerDev); 
								}
							}
						}
					}
				}
			}
			DisqualifyDevices(query, DeviceType);
		}


		/// <summary>
		/// Removes from the target type's list each candidate that an applicable matrix finds
		/// incompatible with any device of another non-empty type. Example: candidates X and Y
		/// against Servers holding S1, where only Y fails with S1, leave X alone in the list. An
		/// empty type name returns without change.
		/// </summary>
		private void DisqualifyDevices(Query query, string QualifiedType) 
		{ 
			if (string.Empty == QualifiedType)
			{ 
				return; 
			}

			DeviceMap qualifiedDevices = query.DeviceMapCollection[QualifiedType];

			foreach(System.Collections.DictionaryEntry entry in query.DeviceMapCollection.DictionaryEntries)
			{
				DeviceMap list = (DeviceMap)entry.Value;
				string listType = (string)entry.Key;
              
				if(list.Count >= 1 && QualifiedType != listType)
				{
					foreach(Matrix.Matrix current in Matrices)
					{
						string matrixQual = query.QualSource;
						string sourceQual = current.QualSource;
						if(!(matrixQual.Equals(string.Empty)) )	
						{
							if(!(matrixQual.Equals(sourceQual)))
							{
								continue;
							}
						}

						if(current.IsMatch(QualifiedType, listType))
						{
							bool isQualified = false;
							// Removals are gathered here and applied after the nested loops so
							// qualifiedDevices is not altered while it is being enumerated; both
							// adding and removing are keyed by the candidate's ProductType name.
							DeviceMap removalList = new DeviceMap();

							foreach(Device qualDevice in qualifiedDevices)
							{
								foreach(Device listDevice in list)
								{
									isQualified = current.DetermineCompatibility(qualDevice, listDevice, query);
									if(!isQualified)
									{
										removalList.Add(qualDevice.ProductType.Name, qualDevice);
									}
								}
							}
							foreach(Device r in removalList)
							{
								qualifiedDevices.Remove(r.ProductType.Name);
							}
						}
					}
				}
			}
		}
		#endregion

		public bool IsValid(Query query)
		{ 
			return DetermineIsValid(query); 
		}


		/// <summary>
		/// Every query must be valid; stops at the first invalid one, and an empty array gives
		/// true.
		/// </summary>
		public bool IsValid(Query []queries)
		{ 
			foreach(Query query in queries) 
			{ 
				if ( ! IsValid(query))  
				{ 
					return false;
				} 
			}
			return true; 
		}

		/// <summary>
		/// Each GetX method below follows this pattern: run GetCompatibleDevices for one device
		/// type constant, then return the query's map for that type, so the result reflects the
		/// query as changed by the call.
		/// </summary>
		public ISVMap GetISV(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.ISV_DRIVE_DEVICE_NAME);
			return query.IsvMap;
		}

		public OBDRMap GetOBDR(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.OBDR_DEVICE_NAME);
			return query.ObdrMap;
		}

		/// <summary>
		/// Unlike its neighbours this returns a plain DeviceMap rather than a map type of its own.
		/// </summary>
		public DeviceMap GetTapeDriveOBDR(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.TAPE_OBDR_DEVICE_NAME);
			return query.TapeOBDRMap;
		}

		public DatabaseMap GetDatabase(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.DATABASE_DEVICE_NAME);
			return query.DatabaseMap;
		}

		public CableMap GetCable(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.CABLE_DEVICE_NAME);
			return query.CableMap;
		}

		public MediaGroupMap GetMedia(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.MEDIA_GROUP_DEVICE_NAME);
			return query.MediaGroupMap;
		}

		public BladeMap GetBlade(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.BLADE_DEVICE_NAME);
			return query.BladeMap;
		}

		public NasServerMap GetNAS(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.NAS_SERVER_DEVICE_NAME);
			return query.NasServerMap;
		}

		public ServerMap GetServer(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.SERVER_DEVICE_NAME);
			return query.ServerMap;
		}

		public WorkstationMap GetWorkStation(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.WorkStation_DEVICE_NAME);
			return query.WorkstationMap;
		}

		public HBAMap GetHBA(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.HBA_DEVICE_NAME);
			return query.HbaMap;
		}

		public BridgeMap GetBridge(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.BRIDGE_DEVICE_NAME);
			return query.BridgeMap;
		}

		public GatewayMap GetGateway(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.GATEWAY_DEVICE_NAME);
			return query.GatewayMap;
		}

		public RouterMap GetRouter(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.ROUTER_DEVICE_NAME);
			return query.RouterMap;
		}
		public SwitchMap GetSwitch(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.SWITCH_DEVICE_NAME);
			return query.SwitchMap;
		}

		public OperatingSystemMap GetOS(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.OS_DEVICE_NAME);
			return query.OsMap;
		}


		public CoolingMap GetCooling(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.COOLING_DEVICE_NAME);
			return query.CoolingMap;
		}

		public PowerSupplyMap GetPowerSupply(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.POWER_SUPPLY_DEVICE_NAME);
			return query.PowersupplyMap;
		}

		public AutoLoaderMap GetAutoLoader(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.AUTOLOADER_DEVICE_NAME);
			return query.AutoLoaderMap;
		}

		public AutomationMap GetAutomation(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.AUTOMATION_DEVICE_NAME);
			return query.AutomationMap;
		}

		public HardDiskMap GetHardDisk(Query query)
		{ 
			GetCompatibleDevices(query, Definitions.HARDDISK_DEVICE_NAME);

			return query.HarddiskMap;
		}

		public OpticalMap GetOptical(Query query)
		{
			 GetCompatibleDevices(query, Definitions.OPTICAL_DEVICE_NAME); 
			 return query.OpticalMap; 
		}

		public RAIDMap GetRAID(Query query)
		{
			 GetCompatibleDevices(query, Definitions.RAID_DEVICE_NAME); 
			 return query.RaidMap; 
		}

		public SubSystemMap GetSubSyatem(Query query)
		{
			 GetCompatibleDevices(query, Definitions.SUBSYSTEM_DEVICE_NAME);  
			 return query.SubsystemMap; 
		}

		/// <summary>
		/// Uses TAPE_DRIVE_DEVICE_NAME, not TAPE_OBDR_DEVICE_NAME, so its candidates come from
		/// matrices matched on the plain TapeDrive type.
		/// </summary>
		public TapeDriveMap GetTapeDrive(Query query) 
		{
			 GetCompatibleDevices(query, Definitions.TAPE_DRIVE_DEVICE_NAME); 
			 return query.TapeMap; 
		}
	}
}
