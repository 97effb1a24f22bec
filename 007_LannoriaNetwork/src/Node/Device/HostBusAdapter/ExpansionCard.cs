/*
 * Defines expansion cards that pass traffic through, each with one system bus connector toward the
 * host and a list of peripheral connectors toward devices. A card built from a product definition
 * takes its connectors and bandwidth from that definition, while the named constructors of the
 * concrete cards create fixed connector sets. Only the peripheral connectors are exported to a
 * parent compound node, whereas Connectors lists both kinds. After a swap, a storage controller
 * card takes over the source card's connections and parent.
 */
using Lannoria.Network.Behavior;
using Lannoria.Network.Connector;
using Lannoria.Product.Definition;

namespace Lannoria.Network.Node.Device.HostBusAdapter {
	[System.Serializable]
	public abstract class SimpleExpansionCard : PassthroughDeviceNode, IExpansionCard {
		/// <summary>
		/// Only the behavior is created here; SystemBusConnector stays null until a caller assigns
		/// it.
		/// </summary>
		protected SimpleExpansionCard( string name, CompoundConnectedNode parent )
			: base( name, parent ) {
			Behavior = new PassthroughBehavior( "Behavior:" + Name, this );
		}

		/// <summary>
		/// Creating indentical expansion card from ECdef
		/// </summary>
		/// <param name="ECdef"></param>
		/// <param name="name"></param>
		/// <param name="parent"></param>
		protected SimpleExpansionCard( Lannoria.Product.Definition.HostBusAdapter.ExpansionCard ECdef, string name, CompoundConnectedNode parent )
			: base( ECdef, name, parent ) {
			// One system bus connector is made from the definition's motherboard connector, then
			// every connector that each external connection type yields is appended to the
			// peripheral list.
			SystemBusConnector = FactoryConnector.Instance().Create( this, ECdef.MotherbaordConnector );

			foreach( ConnectionType connectionType in ECdef.ExternalConnectors ) {
				Connector.Connector[] connectors = FactoryConnector.Instance().CreateAll( this, connectionType );
				PeripheralConnectors.Add( connectors );
			}

			Behavior = new PassthroughBehavior("Behavior:" + Name, this);
			// The card's maximum bandwidth is copied from the definition as a normalized value.
			Behavior.DeviceBandwidthMax.Normalized = ECdef.Performance.DeviceBandwidthMax.Normalized;
		}

		public PassthroughBehavior Behavior {
			get {
				return base.Behavior;
			}
			set {
				base.Behavior = value;
			}
		}


		/// <summary>
		/// Gets our connector to our parent node.
		/// </summary>
		public Connector.Connector SystemBusConnector {
			get {
				return systemBusConnector;
			}
			set {
				systemBusConnector = value;
			}
		}

		/// <summary>
		/// Holds all our other external peripheral connectors when we are acting as a parent node.
		/// </summary>
		public Connector.ConnectorList PeripheralConnectors {
			get {
				return peripherialConnectors;
			}
		}

		/// <summary>
		/// Holds all our exported connectors from connected devices.
		/// </summary>
		public sealed override Connector.Connector[] ExportedConnectors {
			get {
				Connector.ConnectorList connectorList = new Connector.ConnectorList();

				connectorList.Add( PeripheralConnectors );

				return connectorList.ToArray();
			}
		}

		/// <summary>
		/// Lists the system bus connector first, then the peripheral ones, in a new array on each
		/// read.
		/// </summary>
		public sealed override Connector.Connector[] Connectors {
			get {
				Connector.ConnectorList connectorList = new Connector.ConnectorList();

				connectorList.Add( SystemBusConnector );
				connectorList.Add( PeripheralConnectors );

				return connectorList.ToArray();
			}
		}
		private Connector.Connector systemBusConnector;
		private Connector.ConnectorList peripherialConnectors = new Connector.ConnectorList();
	}

	[System.Serializable]
	public class NetworkInterfaceCard : SimpleExpansionCard {
		public NetworkInterfaceCard( string name, CompoundConnectedNode parent )
			: base( name, parent ) {
			// Fixed layout: a male PCI_100MHz bus connector and two female Ethernet_100Mbps ports.
			SystemBusConnector = FactoryConnector.Instance().Create( this, EnumPhysicalConnector.PCI_100MHz, EnumGender.Male );

			PeripheralConnectors.Add( FactoryConnector.Instance().Create( this, EnumPhysicalConnector.Ethernet_100Mbps, EnumGender.Female ) );
			PeripheralConnectors.Add( FactoryConnector.Instance().Create( this, EnumPhysicalConnector.Ethernet_100Mbps, EnumGender.Female ) );
		}
	}

	[System.Serializable]
	public class StorageControllerCard : SimpleExpansionCard {
		public StorageControllerCard( Lannoria.Product.Definition.HostBusAdapter.HBA SCCDef, string name, CompoundConnectedNode parent )
			: base( SCCDef, name, parent ) {
			// Every constructor of this card switches off behavior scaling once its connectors
			// exist.
			Behavior.EnableScaling = false;
		}

		public StorageControllerCard( string name, EnumPhysicalConnector connectorType, CompoundConnectedNode parent )
			: base( name, parent ) {
			// Uses a male PCI_133MHz bus connector and one female peripheral connector of the
			// requested type; the constructor below fixes that type to SCSI_VHDCI.
			SystemBusConnector = FactoryConnector.Instance().Create( this, EnumPhysicalConnector.PCI_133MHz, EnumGender.Male );

			PeripheralConnectors.Add( FactoryConnector.Instance().Create( this, connectorType, EnumGender.Female ) );
			Behavior.EnableScaling = false;
		}

		public StorageControllerCard( string name, CompoundConnectedNode parent )
			: base( name, parent ) {
			SystemBusConnector = FactoryConnector.Instance().Create( this, EnumPhysicalConnector.PCI_133MHz, EnumGender.Male );

			PeripheralConnectors.Add( FactoryConnector.Instance().Create( this, EnumPhysicalConnector.SCSI_VHDCI, EnumGender.Female ) );
			Behavior.EnableScaling = false;
		}

		public Lannoria.Product.Definition.HostBusAdapter.HBA DeviceDefinition {
			get {
				// Returns null when the stored definition is not an HBA.
				return base.DeviceDefinition as Lannoria.Product.Definition.HostBusAdapter.HBA;
			}
			set {
				base.DeviceDefinition = value;
			}
		}

		/// <summary>
		/// matches the connectors of the two nodes, then sets this parent to the source parent.
		/// </summary>
		/// <param name="n"></param>
		protected override void OnPostSwapFrom( Node n ) {
			StorageControllerCard fromSCC = n as StorageControllerCard;
			// ConnectorSwapper matches the source card's connectors onto this card, then this card
			// takes the source's parent before the base handler runs.
			Lannoria.Network.Match.ConnectorSwapper connectorSwapper = new Lannoria.Network.Match.ConnectorSwapper();
			connectorSwapper.Execute( fromSCC, this );
			Parent = fromSCC.Parent;
			base.OnPostSwapFrom( fromSCC );
		}
	}
}
