/*
 * Defines serializable descriptions of storage products: plain value holders (StorageType,
 * InterfaceType, RoboticsType, PowerSupplyType, ExpansionType, PassThroughRef and Options) and two
 * StorageDevice subclasses, Automation and Expansion. Field initializers create the nested parts
 * and collections, so a new instance already holds empty objects rather than nulls. Most Print
 * methods write a start marker, their own values or their children's Print output, and an end
 * marker through System.Diagnostics.Trace, with the label passed as the trace category. Automation
 * works out its capacity on first read and creates a default embedded router when one is asked
 * for, so reading those properties can change the object.
 */
using System;

namespace Lannoria.Product.Definition
{
	namespace Storage
	{

		#region StorageType
		/// <summary>
		/// Groups performance, capacity, connection, scalability and reliability sub-objects with a
		/// port limit. Each reference field starts as a new empty object, but the setters store
		/// whatever they are given, and Print expects all five to be non-null.
		/// </summary>
		[Serializable()]
		public class StorageType
		{
			/// <summary>
			/// Has no initializer, so it is 0 until MaximumPorts is set.
			/// </summary>
			private int maximumPorts;
			
			private Lannoria.Common.Quantity.Complex.Performance performanceType
				= new Lannoria.Common.Quantity.Complex.Performance();
			
			private CapacityInfo capacity = new CapacityInfo();
			
			private ConnectionType commInterface = new ConnectionType();
			
			private Lannoria.Common.Quantity.Complex.Scalability scalability
				= new Lannoria.Common.Quantity.Complex.Scalability();
			
			private Lannoria.Common.Quantity.Complex.Reliability reliability
				= new Lannoria.Common.Quantity.Complex.Reliability();
			
			public StorageType()
			{
			}

            public Lannoria.Common.Quantity.Complex.Performance PerformanceType
			{
				get
				{
					return performanceType;
				}
				set
				{
					performanceType = value;
				}
			}

			public CapacityInfo Capacity
			{
				get
				{
					return capacity;
				}
				set
				{
					capacity = value;
				}
			}

			public ConnectionType CommInterface
			{
				get
				{
					return commInterface;
				}
				set
				{
					commInterface = value;
				}
			}

			public Lannoria.Common.Quantity.Complex.Scalability Scalability
			{
				get
				{
					return scalability;
				}
				set
				{
					scalability = value;
				}
			}

            public Lannoria.Common.Quantity.Complex.Reliability Reliability
			{
				get
				{
					return reliability;
				}
				set
				{
					reliability = value;
				}
			}

			public int MaximumPorts
			{
				get
				{
					return maximumPorts;
				}
				set
				{
					maximumPorts = value;
				}
			}

			/// <summary>
			/// Traces the nested objects in a fixed order (performance, capacity, interface,
			/// scalability, reliability) and then the port count. The start and end markers around
			/// them let the block be picked out of the trace output.
			/// </summary>
			public void Print()
			{
				System.Diagnostics.Trace.Write("Class StorageType Start*****", string.Empty);
				performanceType.Print();
				capacity.Print();
				commInterface.Print();
				scalability.Print();
				reliability.Print();
				System.Diagnostics.Trace.Write(maximumPorts.ToString(), "Maximum Ports");
				System.Diagnostics.Trace.Write("Class StorageType End*****", string.Empty);
			}
		}
		#endregion

		#region InterfaceType
		/// <summary>
		/// Holds connection and support lists as public fields, so callers add to them directly.
		/// Both lists start empty.
		/// </summary>
		[Serializable()]
		public class InterfaceType
		{
			public Lannoria.Product.Collection.ConnectionTypeCollection arrConnections
				= new Lannoria.Product.Collection.ConnectionTypeCollection();
			
			public Lannoria.Product.Collection.SupportTypeCollection arrsupport 
				= new Lannoria.Product.Collection.SupportTypeCollection();
			
			public InterfaceType()
			{
			}

			/// <summary>
			/// Prints every connection first and then every support entry. With both lists empty,
			/// only the two markers are written.
			/// </summary>
			public void Print()
			{
				int i = 0;
				
				System.Diagnostics.Trace.Write("Class InterfaceType Start*****", string.Empty);
				for(i = 0; i < arrConnections.Count; i++ )
				{
					arrConnections[i].Print();
				}
				for(i = 0; i < arrsupport.Count; i++ )
				{
					arrsupport[i].Print();
				}
				System.Diagnostics.Trace.Write("Class InterfaceType End*****", string.Empty);
			}
		}
		#endregion

		#region RoboticsType
		[Serializable()]
		public class RoboticsType
		{
			private int grippers;
		
			private uint redundancy;
			
			private uint expansionGroup;
			
			private uint mailShotSupport;
			
			/// <summary>
			/// Public list of connections. Print traces it after the four counters.
			/// </summary>
			public Lannoria.Product.Collection.ConnectionTypeCollection arrInterface 
				= new Lannoria.Product.Collection.ConnectionTypeCollection();
			
			/// <summary>
			/// Sets all four counters to zero explicitly, which matches their default values.
			/// </summary>
			public RoboticsType()
			{
				this.grippers = 0;
				this.redundancy = 0;
				this.expansionGroup = 0;
				this.mailShotSupport = 0;
			}

			public int Grippers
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

			public uint ExpansionGroup
			{
				get
				{
					return expansionGroup;
				}
				set
				{
					expansionGroup = value;
				}
			}

			public uint MailShotSupport
			{
				get
				{
					return mailShotSupport;
				}
				set
				{
					mailShotSupport = value;
				}
			}

			/// <summary>
			/// Writes the four counters with their labels as categories, then each interface in
			/// list order.
			/// </summary>
			public void Print()
			{
				int i = 0;
				
				System.Diagnostics.Trace.Write("Class RoboticsType Start*****", string.Empty);
				System.Diagnostics.Trace.Write(grippers.ToString(), "Grippers");
				System.Diagnostics.Trace.Write(redundancy.ToString(), "Redundancy");
				System.Diagnostics.Trace.Write(expansionGroup.ToString(), "Expansion Group");
				System.Diagnostics.Trace.Write(mailShotSupport.ToString(), "Mail Shot Support");

				for(i = 0; i < arrInterface.Count; i++)
				{
					arrInterface[i].Print();
				}
				System.Diagnostics.Trace.Write("Class RoboticsType End*****", string.Empty);
			}
		}
		#endregion

		#region PowerSupplyType
		/// <summary>
		/// Three module counts with no cross-checks. The setters store any value, so minimum &lt;=
		/// standard &lt;= maximum is not enforced here.
		/// </summary>
		[Serializable()]
		public class PowerSupplyType
		{
			private uint maximumModules;
			
			private uint minimumModules;
			
			private uint standardModules;
			
			public PowerSupplyType()
			{
			}

			public uint MaximumModules
			{
				get
				{
					return maximumModules;
				}
				set
				{
					maximumModules = value;
				}
			}

			public uint MinimumModules
			{
				get
				{
					return minimumModules;
				}
				set
				{
					minimumModules = value;
				}
			}

			public uint StandardModules
			{
				get
				{
					return standardModules;
				}
				set
				{
					standardModules = value;
				}
			}

			/// <summary>
			/// Writes the minimum before the maximum, which differs from the order of the fields.
			/// </summary>
			public void Print()
			{
				System.Diagnostics.Trace.Write("Class PowerSupplyType Start*****", string.Empty);
				System.Diagnostics.Trace.Write(minimumModules.ToString(), "Minimum Modules");
				System.Diagnostics.Trace.Write(maximumModules.ToString(), "Maximum Modules");
				System.Diagnostics.Trace.Write(standardModules.ToString(), "Standard Modules");
				System.Diagnostics.Trace.Write("Class PowerSupplyType End*****", string.Empty);
			}
		}
		#endregion

		#region Options
		/// <summary>
		/// Keeps two separate option lists, existing and new. The properties return the live
		/// collections and have no setters, so callers can change the contents but cannot replace
		/// the lists.
		/// </summary>
		[Serializable()]
		public class Options
		{
			private Lannoria.Product.Collection.OptionCollection existing = new Lannoria.Product.Collection.OptionCollection();
			/// <summary>
			/// Named with a leading underscore because new is a keyword. The New property exposes
			/// it.
			/// </summary>
			private Lannoria.Product.Collection.OptionCollection _new = new Lannoria.Product.Collection.OptionCollection();

			public Lannoria.Product.Collection.OptionCollection Existing
			{
				get{return existing;}
			}

			public Lannoria.Product.Collection.OptionCollection New 
			{
				get{return _new;}
			}

			[Serializable()]
			public abstract class Option
			{
				protected Option()
				{
				}
			}

			[Serializable()]
			public class NewOption: Option
			{
				private ProductType productType;

				public enum EnumNewOptionType
				{
					DriveUpgradeKit,
					SlotUpgradeKit,
					DriveClusterKit,
					CommandView
				}
                
				/// <summary>
				/// The initial DriveUpgradeKit is overwritten by both constructors.
				/// </summary>
				private EnumNewOptionType type = EnumNewOptionType.DriveUpgradeKit;
				/// <summary>
				/// Enum.Parse is case-sensitive and throws ArgumentException for an unknown name,
				/// so "SlotUpgradeKit" works, "slotupgradekit" fails and no object is created. A
				/// numeric string is also accepted; for example, "2" gives DriveClusterKit.
				/// </summary>
				public NewOption(string type, ProductType productType)
				{
					this.productType = productType;
					this.type = (EnumNewOptionType)Enum.Parse(typeof(EnumNewOptionType), type);
				}
				public NewOption( EnumNewOptionType type, ProductType productType)
				{
					this.type = type;
					this.productType = productType;
				}

				public EnumNewOptionType Type
				{
					get{return type;}
				}
				/// <summary>
				/// The product definition can be replaced after construction, while Type is fixed
				/// once the constructor has run.
				/// </summary>
				public ProductType ProductDefinition
				{
					get{return productType;}
					set{productType = value;}
				}
			}

			[Serializable()]
			public class ExistingOption: Option
			{
				private string reference=string.Empty;
				public ExistingOption(string reference)
				{
					this.reference = reference;
				}
				public string Reference
				{
					get{return reference;}
				}
			}
		}
		#endregion

		#region ExpansionType

		/// <summary>
		/// Describes what an expansion attaches to: automation references and pass-through
		/// references as plain strings, plus association objects and free-text notes.
		/// </summary>
		[Serializable()]
		public class ExpansionType
		{
			#region Members

			public System.Collections.Specialized.StringCollection arrAutomationRef = new System.Collections.Specialized.StringCollection();

			public System.Collections.Specialized.StringCollection arrPassThroughRef = new System.Collections.Specialized.StringCollection();

			public Lannoria.Product.Collection.AssociationCollection arrAssociation = new Lannoria.Product.Collection.AssociationCollection();

			private string notes;

			#endregion

			#region Constructors

			public ExpansionType()
			{}
			#endregion
			#region Properties

			public string Notes
			{
				get { return notes; }
				set { notes = value; }
			}

			#endregion

			#region Methods

			/// <summary>
			/// Traces the notes, then every automation reference, every pass-through reference and
			/// each association's own Print, in that order. Empty lists contribute nothing.
			/// </summary>
			public void Print()
			{
				int i = 0;
				System.Diagnostics.Trace.Write("Class ExpansionType Start*****", string.Empty);
				System.Diagnostics.Trace.Write(notes, "Notes");

				for(i = 0; i < arrAutomationRef.Count; i++)
				{
					System.Diagnostics.Trace.Write(arrAutomationRef[i], "Automation");
				}

				for(i = 0; i < arrPassThroughRef.Count; i++)
				{
					System.Diagnostics.Trace.Write(arrPassThroughRef[i], "Pass through");
				}

				for(i = 0; i < arrAssociation.Count; i++)
				{
					arrAssociation[i].Print();
				}
				System.Diagnostics.Trace.Write("Class ExpansionType End*****", string.Empty);
			}

			#endregion
		}

        #endregion

        #region Automation

        /// <summary>
        /// A storage device assembled from drive info, robotics, bins, cleaning cartridge, power
        /// supply, options and a list of embedded FC routers. All of these are public fields
        /// created empty.
        /// </summary>
        [Serializable()]
		public class Automation: StorageDevice
		{
			#region Members

			public DriveInfo DriveInfo = new DriveInfo();

			public RoboticsType RoboticsType = new RoboticsType();

			public Bins Bins = new Bins();

			public CleaningCartridge CleaningCartridge = new CleaningCartridge();

			public PowerSupplyType PowerSupply = new PowerSupplyType();

			public Options Options = new Options();

			/// <summary>
			/// Becomes true once capacity has been calculated, and nothing clears it. Later changes
			/// to Bins or to the part number therefore do not alter a capacity that has already
			/// been read.
			/// </summary>
			private bool isInitializedCapacity = false;

			public Lannoria.Product.Collection.EmbeddedFCRouterCollection arrEmbeddedFCRouter = new Lannoria.Product.Collection.EmbeddedFCRouterCollection();

			#endregion

			#region Constructors

			public Automation():base()
			{
			}

			#endregion

			#region Properties

			/// <summary>
			/// Calculates capacity only on the first read, then returns the same base Data object
			/// every time. The bin count comes from the product's part number when that is
			/// non-zero, otherwise from Bins.Max.
			/// </summary>
			public override Lannoria.Common.Quantity.Data Capacity
			{
				get
				{
					if (isInitializedCapacity == false)
					{
						try
						{
							// If PartNumber.Bins is 24, the call is DetermineCapacity(24). If it
							// is 0, the cast value of Bins.Max is used instead.
							if (ProductType.PartNumber.Bins != 0)
							{
                                // Writes into the Data object owned by StorageDevice, so the
                                // result lives in the base class and base.Capacity returns it.
                                base.Capacity.Normalized = this.DriveInfo.AutomationType.DetermineCapacity(this.ProductType.PartNumber.Bins);
							}
							else
							{
								base.Capacity.Normalized = this.DriveInfo.AutomationType.DetermineCapacity((int)Bins.Max);
							}
							isInitializedCapacity = true;
						}
						catch (Exception)
						{
							base.Capacity.Normalized = this.DriveInfo.AutomationType.DetermineCapacity((int)Bins.Max);
							isInitializedCapacity = true;
						}
					}
					return base.Capacity;
				}
			}


			/// <summary>
			/// Reading this property has a side effect. When the list is empty it adds a router
			/// with an empty name and 0, and then always returns the first entry, so it never
			/// returns null.
			/// </summary>
			public EmbeddedFCRouter EmbeddedFCRouter
			{
				get
				{
					if (arrEmbeddedFCRouter.Count <= 0)
					{
						EmbeddedFCRouter erouter = new EmbeddedFCRouter(string.Empty, 0);
						this.arrEmbeddedFCRouter.Add(erouter);	
					}
					return arrEmbeddedFCRouter[0];	
				}
			}

			/// <summary>
			/// True when the router has zero or fewer cards. It is always the opposite of
			/// IsFCEmbeddedRouterConnect; for example, 2 cards makes this false and the other true.
			/// </summary>
			public bool IsDirectSCSIConnect
			{
				get
				{
					if(this.EmbeddedFCRouter.MaximumCards <= 0)
						return true;
					else
						return false;
				}
			}

			public bool IsFCEmbeddedRouterConnect
			{
				get
				{
					if(this.EmbeddedFCRouter.MaximumCards > 0)
						return true;
					else
						return false;
				}
			}
			#endregion

			#region Methods

			/// <summary>
			/// Adds nothing to the base output, so the Automation-specific parts are not traced.
			/// </summary>
			public override void Print()
			{
				base.Print();
			}

			/// <summary>
			/// To set connect type as direct scsi connect
			/// </summary>
			public void MakeDirectSCSIConnect()
			{
				// Going through EmbeddedFCRouter creates a default router if none exists, so this
				// also works on an empty list. Afterwards MaximumCards is 0, which makes
				// IsDirectSCSIConnect true.
				this.EmbeddedFCRouter.Bridge = string.Empty;
				this.EmbeddedFCRouter.MaximumCards = 0;
			}
			#endregion
		}
		#endregion

		#region PassThroughRef
		/// <summary>
		/// Plain holder for a pass-through link: notes, an initial flag, a location and a count of
		/// connected units. None of these are checked.
		/// </summary>
		[Serializable()]
		public class PassThroughRef
		{
			private string notes;

			private bool initial;

			private string location;

			private int unitsConnected;

			public PassThroughRef()
			{
			}

			public string Notes
			{
				get
				{
					return notes;
				}
				set
				{
					notes = value;
				}
			}

			public bool Initial
			{
				get
				{
					return initial;
				}
				set
				{
					initial = value;
				}
			}

			public string Location
			{
				get
				{
					return location;
				}
				set
				{
					location = value;
				}
			}

			public int UnitsConnected
			{
				get
				{
					return unitsConnected;
				}
				set
				{
					unitsConnected = value;
				}
			}

			/// <summary>
			/// The notes and location can be null if they were never set, because they have no
			/// initializer.
			/// </summary>
			public void Print()
			{
				System.Diagnostics.Trace.Write("Class PassThroughRef Start*****", string.Empty);
				System.Diagnostics.Trace.Write(notes, "Notes");
				System.Diagnostics.Trace.Write(initial.ToString(), "Initial");
				System.Diagnostics.Trace.Write(location, "Location");
				System.Diagnostics.Trace.Write(unitsConnected.ToString(), "Units Connected");
				System.Diagnostics.Trace.Write("Class PassThroughRef End*****", string.Empty);
			}
		}
		#endregion

		#region Expansion
		/// <summary>
		/// A storage device that carries one ExpansionType, created empty and replaceable through
		/// the property.
		/// </summary>
		[Serializable()]
		public class Expansion: StorageDevice
		{
			private ExpansionType automationExpansion = new ExpansionType();

			public Expansion()
			{}

			public ExpansionType AutomationExpansion
			{
				get
				{
					return automationExpansion;
				}
				set
				{
					automationExpansion = value;
				}
			}

			/// <summary>
			/// Prints its own expansion block before calling the base, so the device's common
			/// output comes after the Expansion end marker.
			/// </summary>
			public override void Print()
			{
				System.Diagnostics.Trace.Write("Class Expansion Start*****", string.Empty);
				automationExpansion.Print();
				System.Diagnostics.Trace.Write("Class Expansion End*****", string.Empty);
				base.Print();
			}
		}
		#endregion

	}
}
