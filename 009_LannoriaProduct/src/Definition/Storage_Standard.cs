/*
 * Defines StorageDevice, the common base for storage products in this namespace, and its
 * subclasses: hard disk, tape drive, optical, passthrough, robotics and RAID. StorageDevice mostly
 * exposes public fields set to empty objects, plus a read-only virtual Capacity whose Data object
 * subclasses fill in place. TapeDrive chooses its default media by matching its supported media
 * names against the default media group held by the ManagerDevice singleton. Print overrides chain
 * to the base implementation; Robotics first traces its own counters, its support and, if present,
 * its passthrough.
 */
using System;
using System.Collections.Specialized ;

namespace Lannoria.Product.Definition
{
	namespace Storage
	{
		#region StorageDevice
		/// <summary>
		/// Extends Device with storage-specific data held mainly in public fields, so callers read
		/// and write them directly.
		/// </summary>
		[Serializable()]
		public class StorageDevice: Device
		{
			/// <summary>
			/// Private and starting at 0.0; it can be reached only through Capacity.
			/// </summary>
			private Lannoria.Common.Quantity.Data capacity = new Lannoria.Common.Quantity.Data (0.0);

			public bool GenericProduct;

			/// <summary>
			/// CompanyName and nodeModel have no initializer and stay null until assigned.
			/// GenericProduct and MaximumPorts start as false and 0.
			/// </summary>
			public string CompanyName;

			public Lannoria.Product.Definition.Model Model = new Lannoria.Product.Definition.Model();

			public Lannoria.Common.Quantity.Complex.Reliability Reliability = new Lannoria.Common.Quantity.Complex.Reliability();

			public Lannoria.Common.Quantity.Complex.Performance Performance = new Lannoria.Common.Quantity.Complex.Performance();

			public Lannoria.Product.Collection.SupportTypeCollection SupportTypes = new Lannoria.Product.Collection.SupportTypeCollection();

			public System.Collections.Specialized.StringCollection MountingLocations = new System.Collections.Specialized.StringCollection();

			public uint MaximumPorts;

			/// <summary>
			/// Has no setter, so callers and overrides change the fields of the returned object,
			/// such as Normalized, instead of replacing it. Automation and AutoLoader fill it in
			/// this way.
			/// </summary>
			public virtual Lannoria.Common.Quantity.Data Capacity
			{
				get
				{
					return capacity;
				}
			}

			public Lannoria.Common.Quantity.Data SpareCapacity = new Lannoria.Common.Quantity.Data(0.0);

			public ConnectionType ExternalInterface = new ConnectionType();

			public Lannoria.Common.Quantity.Complex.Scalability Scalability = new Lannoria.Common.Quantity.Complex.Scalability();

			public string nodeModel;
		}
		#endregion

		#region HardDisk
		[Serializable()]
		public class HardDisk: StorageDevice
		{
			public HardDisk()
			{
			}

			public override void Print()
			{
				base.Print();
			}
		}
		#endregion

		#region TapeDrive
		[Serializable()]
		public class TapeDrive: StorageDevice
		{
			private Lannoria.Product.Definition.Accessories.MediaDefinition defaultMedia;
			public System.Collections.Specialized.StringCollection SupportedMedias = new System.Collections.Specialized.StringCollection();

			public System.Collections.Specialized.StringCollection CleaningCartridges = new System.Collections.Specialized.StringCollection();

			public AccessoriesType Accessories = new AccessoriesType();

			public TapeDrive()
			{
			}

			/// <summary>
			/// Returns the first media in the default group whose product name equals an entry in
			/// SupportedMedias, or null if there is none.
			/// </summary>
			public Lannoria.Product.Definition.Accessories.MediaDefinition DefaultMedia
			{
				get
				{	
					// Returns First Media that fulfils a condition.
					foreach(string media in SupportedMedias)
					{
						// Null entries in SupportedMedias are skipped.
						if(media !=null)
						{
							// Looks up the default media group through the singleton on every
							// pass. The test is an exact, case-sensitive match against each tape
							// media's product name.
							for(int j = 0; j <	Lannoria.Product.Manager.ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup.SelectDefault().arrTapeMedia.Count; j++ ) 
							{
								if(media.Equals(Lannoria.Product.Manager.ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup.SelectDefault().arrTapeMedia[j].ProductType.Name))
								{
									// Caches the match and stops, so the earliest supported name
									// wins. With {"X","Y"} and only Y in the group, X finds
									// nothing and Y is returned.
									defaultMedia = Lannoria.Product.Manager.ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup.SelectDefault().arrTapeMedia[j];
									return defaultMedia;
								}
							}
						}
					}
					
					// Media not found 
					return null;
			
				}
				// The getter never reads this field and searches again each time. A value stored
				// here is overwritten by the next successful search.
				set{defaultMedia = value;}
			}

			public override void Print()
			{
				base.Print();
			}
		}
		#endregion

		#region Optical
		[Serializable()]
		public class Optical: StorageDevice
		{
			/// <summary>
			/// Supported media names for this optical device, stored as plain strings.
			/// </summary>
			public StringCollection SupportedMediaList = new System.Collections.Specialized.StringCollection();

			public Optical()
			{
			}

			public override void Print()
			{
				base.Print();
			}
		}
		#endregion

		#region Passthrough
		[Serializable()]
		public class Passthrough: StorageDevice
		{
			public Passthrough()
			{
			}

			public override void Print()
			{
				base.Print();
			}
		}
		#endregion

		#region Robotics
		[Serializable()]
		public class Robotics : StorageDevice
		{
			/// <summary>
			/// Stored as uint and exposed through GripperCount.
			/// </summary>
			private uint grippers;

			private uint redundancy;

			private Lannoria.Product.Collection.ConnectionTypeCollection externalConnectors = new Lannoria.Product.Collection.ConnectionTypeCollection();

			private Support support = new Support();
			
			/// <summary>
			/// Defines Robotics passthru
			/// </summary>
			[Serializable()]
			public class PassThrough
			{
				/// <summary>
				/// The Increments property has only a getter, so callers fill this collection
				/// rather than replace it.
				/// </summary>
				private StringCollection increments = new StringCollection();

				private uint maxUnits = 0;

				public System.Collections.Specialized.StringCollection Increments
				{
					get
					{
						return increments;
					}
				
				}

				public uint MaxUnits
				{
					get
					{
						return maxUnits;
					}
					set
					{
						maxUnits = value;
					}
				}
				public void Print()
				{
					System.Diagnostics.Trace.Write("Class Robotics-PassThrough Start*****", string.Empty);
					for(int i = 0; i < increments.Count; i++)
					{
						System.Diagnostics.Trace.Write(increments[i], "Increments");
					}
					System.Diagnostics.Trace.Write(maxUnits.ToString(), "Max Units");
					System.Diagnostics.Trace.Write("Class Robotics-PassThrough End*****", string.Empty);
				}
			}

			/// <summary>
			/// Never created here, so it stays null until PassThrough_ is set, and Print then
			/// skips it.
			/// </summary>
			private PassThrough passThrough;
			
			public Robotics():base()
			{
			}

			public uint GripperCount
			{	
				get
				{
					return grippers;
				}
				set
				{
					grippers = value;
				}
			}

			public uint Redundancy
			{
				get
				{
					return redundancy;
				}
				set
				{
					redundancy = value;
				}
			}

			public Lannoria.Product.Collection.ConnectionTypeCollection ExternalConnectors
			{
				get
				{
					return externalConnectors;
				}
				set
				{
					externalConnectors = value;
				}
			}

			public Support Support
			{
				get
				{
					return support;
				}
				set
				{
					support = value;
				}
			}

			public PassThrough PassThrough_
			{
				get
				{
					return passThrough;
				}
				set
				{
					passThrough = value;
				}
			}

			/// <summary>
			/// Traces the counters and support, then the passthrough only if one has been assigned,
			/// and finally the base output after the end marker.
			/// </summary>
			public override void Print()
			{
				System.Diagnostics.Trace.Write("Class Robotics Start*****", string.Empty);
				System.Diagnostics.Trace.Write(grippers.ToString(), "Grippers");
				System.Diagnostics.Trace.Write(redundancy.ToString(), "Redundancy");
				support.Print();
				if(passThrough != null)
				{
					passThrough.Print();
				}
				System.Diagnostics.Trace.Write("Class Robotics End*****", string.Empty);
				base.Print();
			}
		}
		
		#endregion

		#region RAID
		/// <summary>
		/// Lists supported drives and RAID levels as plain strings. Print adds nothing beyond the
		/// base output.
		/// </summary>
		[Serializable()]
		public class RAID: StorageDevice
		{
			public StringCollection Drives = new System.Collections.Specialized.StringCollection();

			public StringCollection Levels = new System.Collections.Specialized.StringCollection();

			public RAID()
			{
			}
			public override void Print()
			{
				base.Print();
			}
		}
		#endregion
	}
}
