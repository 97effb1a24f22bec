using System;

using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Product.Collection;
using Lannoria.Product.Manager;
using Lannoria.Product.Definition.Network;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.UILogic.Comparators;
using Lannoria.Product.Definition;
using Lannoria.Project;
using Lannoria.Network.Connector;
using ComplexData = Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.Transporter {
	/// <summary>
	/// This class is a data storage of the NetworkScreenData object.
	/// It is an instance of Transporter_ base, in order to pass data among screens.
	/// </summary>
	[Serializable]
	public class NetworkScreenData : Transporter_ {
		/// <summary>
		/// Network Data to save
		/// </summary>
		public UIData networkPageUiData = new UIData();
		public UIData networkPageNameUiData = new UIData();
		public UIData networkPageDevTypeUiData = new UIData();
		public UIData networkPageTypeUiData = new UIData();
		public UIData networkPageModelUiData = new UIData();
		public UIData networkPagePortsUiData = new UIData();
		public UIData networkPagePortSpeedUiData = new UIData();
		public UIData networkPageNodeID = new UIData();

		/// <summary>
		/// Current network object chosen from the select tree node. Bind against the various UI Data in the network transporter.
		/// </summary>
		public ComplexData.Shared.Network networkObject;

		/// <summary>
		/// Network chosen from the select tree node
		/// </summary>
		public Network.Network Network;
		/// <summary>
		/// Device Counter
		/// </summary>
		public int deviceIndex;

		/// <summary>
		/// NetworkPageScreenData
		/// </summary>
		public NetworkScreenData() {
			deviceIndex = 0;
		}

		/// <summary>
		/// Network Data to save
		/// </summary>
		public UIData datactrtxtNetworkName {
			// An empty network name shows as "Network" plus deviceIndex, e.g. deviceIndex 3 gives
			// "Network3"; the generated name is only shown and is not written back to
			// networkObject.
			get {
				networkPageNameUiData.format = EnumDataFormat.DF_STRING;
				// networkObject must be assigned before any of these properties are read, or they
				// throw NullReferenceException.
				if (String.Empty == networkObject.Name) {
					networkPageNameUiData.stringData = "Network" + deviceIndex.ToString();
				} else {
					networkPageNameUiData.stringData = networkObject.Name;
				}

				return networkPageNameUiData;
			}
			set {
				networkPageNameUiData.Copy(value);
				networkObject.Name = networkPageNameUiData.stringData;
			}
		}

		/// <summary>
		/// Network Data to save
		/// </summary>
		public UIData datactrddlNetworkDeviceType {
			get {
				networkPageDevTypeUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				networkPageDevTypeUiData.drpdwnLstData.Items.Clear();
				networkPageDevTypeUiData.drpdwnLstData.DataArray.Clear();

				// The final else always picks Switch (3), so any unknown or empty device type
				// falls back to Switch and index never stays -1.
				int index = -1;
				string DeviceType = String.Empty;

				if (String.Empty != networkObject.NetworkDeviceType) {
					DeviceType = networkObject.NetworkDeviceType;
				} else {
					DeviceType = EnumCommData.NetworkDeviceType.Switch.ToString();
				}

				networkPageDevTypeUiData.drpdwnLstData.Items.Add(EnumCommData.NetworkDeviceType.Bridge.ToString());
				networkPageDevTypeUiData.drpdwnLstData.Items.Add(EnumCommData.NetworkDeviceType.Router.ToString());
				networkPageDevTypeUiData.drpdwnLstData.Items.Add(EnumCommData.NetworkDeviceType.ServerlessBackup.ToString());
				networkPageDevTypeUiData.drpdwnLstData.Items.Add(EnumCommData.NetworkDeviceType.Switch.ToString());

				if (DeviceType.Equals(EnumCommData.NetworkDeviceType.Bridge.ToString())) {
					index = 0;
				}
				else if (DeviceType.Equals(EnumCommData.NetworkDeviceType.Router.ToString())) {
					index = 1;
				}
				else if (DeviceType.Equals(EnumCommData.NetworkDeviceType.ServerlessBackup.ToString())) {
					index = 2;
				}
				else {
					index = 3;
				}

				networkPageDevTypeUiData.drpdwnLstData.SelectedIndex = index;

				if (-1 != index) {
					// Writing the chosen item back makes the Switch default stick on
					// networkObject, which the link type and model lists then depend on.
					networkObject.NetworkDeviceType = networkPageDevTypeUiData.drpdwnLstData.Items[index];
				}
				// Indexes are taken before Sort, which moves SelectedIndex along with its item.
				networkPageDevTypeUiData.drpdwnLstData.Sort();

				return networkPageDevTypeUiData;
			}
			set {
				networkPageDevTypeUiData.Copy(value);

				//Copy the Network Device string
				networkObject.NetworkDeviceType = networkPageDevTypeUiData.drpdwnLstData.SelectedItem;
				// The setter stores the same selected text in both NetworkDeviceType and Type.
				networkObject.Type = networkPageDevTypeUiData.drpdwnLstData.SelectedItem;
			}
		}

		/// <summary>
		/// Network Data to save
		/// </summary>
		public UIData datactrddlNetworkType {
			get {
				networkPageTypeUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				networkPageTypeUiData.drpdwnLstData.Items.Clear();
				networkPageTypeUiData.drpdwnLstData.DataArray.Clear();

				int index = 0;
				// Only the first interface is read and written here and in the model and port
				// properties, so InterfaceList must hold at least one entry.
				string DeviceSpeed = networkObject.InterfaceList[0].NetworkConnectorType;

				// Routers and switches offer only Ethernet and Fibre Channel; other device types get the full
				// list of link types.
				if (networkObject.NetworkDeviceType.Equals(EnumCommData.NetworkDeviceType.Router.ToString()) || networkObject.NetworkDeviceType.Equals(EnumCommData.NetworkDeviceType.Switch.ToString())) {
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.Ethernet.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.FC.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.Ethernet.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.FC.ToString());
				} else {
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.Ethernet.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.FC.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.FDDI.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.ATM_25Mb.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.ATM_OC3.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.ATM_OC12.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.GigE.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.DS1_T1.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.DS3_T3.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.OC_3_SONET.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.OC_12_SONET.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.OC_24_SONET.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.TR4.ToString());
					networkPageTypeUiData.drpdwnLstData.Items.Add(EnumProtocol.TR16.ToString());
	
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.Ethernet.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.FC.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.FDDI.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.ATM_25Mb.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.ATM_OC3.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.ATM_OC12.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.GigE.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.DS1_T1.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.DS3_T3.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.OC_3_SONET.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.OC_12_SONET.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.OC_24_SONET.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.TR4.ToString());
					networkPageTypeUiData.drpdwnLstData.DataArray.Add(EnumProtocol.TR16.ToString());
				}

				//Set the speed to Ethernet if nothing exists
				if (null == DeviceSpeed || String.Empty == DeviceSpeed) {
					DeviceSpeed = EnumProtocol.Ethernet.ToString();
				}

				//Other wise pick up all types of device to map up the current speed
				int i = 0;
				foreach (string aStr in networkPageTypeUiData.drpdwnLstData.Items) {
					if (DeviceSpeed.Equals(aStr)) {
						index = i;
						break;
					}
					++i;
				}

				networkPageTypeUiData.drpdwnLstData.SelectedIndex = index;

				if (-1 != index) {
					//Found the device type and select it for sizing
					networkObject.InterfaceList[0].NetworkConnectorType = networkPageTypeUiData.drpdwnLstData.Items[index];
				} else if (0 < networkPageTypeUiData.drpdwnLstData.Items.Count) {

					//Select the first item
					networkObject.InterfaceList[0].NetworkConnectorType = networkPageTypeUiData.drpdwnLstData.Items[0];
					networkPageTypeUiData.drpdwnLstData.SelectedIndex = 0;

				}

				networkPageTypeUiData.drpdwnLstData.Sort();

				return networkPageTypeUiData;
			}
			set {
				networkPageTypeUiData.Copy(value);

				//Copy the Network Device string
				networkObject.InterfaceList[0].NetworkConnectorType = networkPageTypeUiData.drpdwnLstData.SelectedItem;
			}
		}

		/// <summary>
		/// Network Model dropdown list
		/// </summary>
		public UIData datactrddlNetworkModel {
			get {
				// The model list holds only devices that match the current link type, so the link
				// type must be settled before this property is read.
				NetworkConnectorComparator comparator = new NetworkConnectorComparator(networkObject.InterfaceList[0].NetworkConnectorType);
				DeviceMap networkDevices = new DeviceMap();
 
				if (EnumCommData.NetworkDeviceType.Switch.ToString().Equals(networkObject.NetworkDeviceType)) {
					networkDevices = ManagerDevice.Instance().ManagerNetwork.ManagerSwitch.Query.FindAll(comparator);
				}
				else if (EnumCommData.NetworkDeviceType.Bridge.ToString().Equals(networkObject.NetworkDeviceType)) {
					networkDevices = ManagerDevice.Instance().ManagerNetwork.ManagerBridge.Query.FindAll(comparator);
				}
				else if (EnumCommData.NetworkDeviceType.Router.ToString().Equals(networkObject.NetworkDeviceType)) {
					networkDevices = ManagerDevice.Instance().ManagerNetwork.ManagerRouter.Query.FindAll(comparator);
				}
				else if (EnumCommData.NetworkDeviceType.ServerlessBackup.ToString().Equals(networkObject.NetworkDeviceType)) {
					networkDevices = ManagerDevice.Instance().ManagerNetwork.ManagerServerLessBackup.Query.FindAll(comparator);
				}

				networkPageModelUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				networkPageModelUiData.drpdwnLstData.Items.Clear();
				networkPageModelUiData.drpdwnLstData.DataArray.Clear();

				int index = -1;
				string DeviceType = String.Empty;

				if (String.Empty != networkObject.Model) {
					DeviceType = networkObject.Model;
				}

				//Other wise pick up all types of device to map up the current device index
				int i = 0;
				// With no stored model, the first device becomes the selection; with a stored
				// model, the last device whose Name matches wins.
				foreach (Device device in networkDevices) {
					
					networkPageModelUiData.drpdwnLstData.Items.Add(device.ProductType.DisplayName);
					networkPageModelUiData.drpdwnLstData.DataArray.Add(device);
	
					if (String.Empty != DeviceType) {
						// Matching uses ProductType.Name while the list shows DisplayName, so the
						// stored Model is the Name and not the visible text.
						if (DeviceType.Equals(device.ProductType.Name)) {
							index = i;
						}
					} else {
						DeviceType = device.ProductType.Name;
						index = 0;
					}
					
					++i;
				}

				networkPageModelUiData.drpdwnLstData.SelectedIndex = index;

				// A stored model no longer offered falls back to the first device and overwrites
				// networkObject.Model.
				if (networkPageModelUiData.drpdwnLstData.Items.Count > 0 && -1 == index) {
					NetworkDevice temp = (NetworkDevice) networkPageModelUiData.drpdwnLstData.DataArray[0];
					networkObject.Model = temp.ProductType.Name;
					networkPageModelUiData.drpdwnLstData.SelectedIndex = 0;
				} else if (-1 != index) {
					NetworkDevice temp = (NetworkDevice) networkPageModelUiData.drpdwnLstData.DataArray[index];
					networkObject.Model = temp.ProductType.Name;
				}
				// Sorting after selection leaves SelectedIndex tied to the order in DataArray,
				// which the port and speed properties use for lookups.
				networkPageModelUiData.drpdwnLstData.Sort();

				return networkPageModelUiData;
			}
			set {
				networkPageModelUiData.Copy(value);

				// An empty list from the form leaves Model unchanged; a list with nothing selected
				// clears Model.
				if (networkPageModelUiData.drpdwnLstData.Items.Count > 0) {
					//Copy the Network Device string
					if (-1 != networkPageModelUiData.drpdwnLstData.SelectedIndex) {
						NetworkDevice temp = (NetworkDevice) networkPageModelUiData.drpdwnLstData.DataArray[networkPageModelUiData.drpdwnLstData.SelectedIndex];
						networkObject.Model = temp.ProductType.Name;
					}
					else {
						networkObject.Model = String.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Network Data to save
		/// </summary>
		public UIData datactrtxtPorts {
			get {
				networkPagePortsUiData.format = EnumDataFormat.DF_INT;
				networkPagePortsUiData.intData = 0;
				
				//Get the drop down selected device index
				if (-1 == networkPageModelUiData.drpdwnLstData.SelectedIndex) {
					networkPagePortsUiData.intData = 0;
				} else {
					// Ports are the sum of Count over every connector definition of the selected
					// model whose Protocol equals the current link type, e.g. two matching
					// definitions of 8 and 16 give 24.
					NetworkDevice device = (NetworkDevice)networkPageModelUiData.drpdwnLstData.DataArray[networkPageModelUiData.drpdwnLstData.SelectedIndex];
						
					if (null != device) {
						foreach (ConnectorDefinition def in device.ConnectionType.Defs) {
						if (networkObject.InterfaceList[0].NetworkConnectorType.Equals(def.Protocol)) { 
							networkPagePortsUiData.intData += def.Count;
						}
						}
					}
				}

				return networkPagePortsUiData;
			}
			// Ports and port speed come from the model, so anything the form sends back for them
			// is ignored.
			set {
			}
		}

		/// <summary>
		/// Network Data to save
		/// </summary>
		public UIData datactrtxtPortSpeed {
			get {
				networkPagePortSpeedUiData.format = EnumDataFormat.DF_STRING;

				//Get the drop down selected device index
				if (-1 == networkPageModelUiData.drpdwnLstData.SelectedIndex) {
					networkPagePortSpeedUiData.stringData = String.Empty;
				} else {
					networkPagePortSpeedUiData.stringData = GetPortSpeed();
				}

				return networkPagePortSpeedUiData;
			}
			set {
			}
		}

		/// <summary>
		/// Network Node Id
		/// </summary>
		public UIData datactrhidNodeID {
			get {
				networkPageNodeID.format = EnumDataFormat.DF_STRING;
				networkPageNodeID.stringData = networkObject.NodeID;
				return networkPageNodeID;
			}
		}

		/// <summary>
		/// Network Device Info data on the Grid.
		/// </summary>
		public UIData datactrListNetworkInfo {

			get {
				networkPageUiData.format = EnumDataFormat.DF_NETWORKINFO;
				networkPageUiData.networkInfoList.Clear();

				// The grid lists bridges, then routers, then switches; serverless backup devices
				// are left out.
				AddNetworkDevices(EnumCommData.NetworkDeviceType.Bridge);
				AddNetworkDevices(EnumCommData.NetworkDeviceType.Router);
				AddNetworkDevices(EnumCommData.NetworkDeviceType.Switch);
					
				return networkPageUiData;
			}
			set {
				networkPageUiData.Copy(value);
			}
		}
	
		//Title
		/// <summary>
		/// Data for title mapping
		/// </summary>
		public UIData datactrtxtScreenTitle {
			get {
				//Set proper format
				this.ScreenTitle.format = EnumDataFormat.DF_STRING;
				
				//Set the screen Title
				this.ScreenTitle.stringData = Project.Name + ": System: Network";
				
				return this.ScreenTitle;
			}
		}

		/// <summary>
		/// Adds the Netowrk Devices
		/// </summary>
		/// <param name="Type">Device Type</param>
		private void AddNetworkDevices(EnumCommData.NetworkDeviceType Type) {

			//Fetch the NetworkNodeNames
			EnumNetworkNodeNames nodeName = EnumNetworkNodeNames.BridgeNode;

			//Discover the node type
			switch (Type) {
				// Any type not matched here, including ServerlessBackup, is looked up as Bridge
				// nodes.
				case EnumCommData.NetworkDeviceType.Router:
					nodeName = EnumNetworkNodeNames.RouterNode;
					break;
				case EnumCommData.NetworkDeviceType.Switch:
					nodeName = EnumNetworkNodeNames.SwitchNode;
					break;
			}

			//Get the node maps
			Network.Collection.NodeMap nodeMap = Project.GetNodes(nodeName, Network.Node);

			//Discover the type nodes one by one
			foreach (Network.Node.Node theNode in nodeMap) {
				
				//Set its device type for the look up
				Network.Node.Device.Networking.NetworkingNode networkDevice = (Network.Node.Device.Networking.NetworkingNode)theNode;

				//Discover the product defintion from which to query about its handling specification
				NetworkDevice networkDeviceDefinition = (NetworkDevice)networkDevice.DeviceDefinition;
				
				NetworkInfo networkInfo = new NetworkInfo();
			
				networkInfo.Name = networkDevice.Name;
				networkInfo.NodeId = networkDevice.GUID.ToString();

				string tempBPS = String.Empty;
				//Llok out for the port speed,  Get the interface enumerator
				foreach (Connector port in networkDevice.Connectors) {
					// Only the first connector sets the speed; an empty speed is shown when the
					// node has no connectors.
					tempBPS = port.BandwidthMax.ToString();
					break;
				}
				
				//Any connetor is working fine
				if (null != networkDeviceDefinition) {

					//Set the information to be passed onto the UI Grid
					networkInfo.Model = networkDeviceDefinition.ProductType.DisplayName;
					// Type and port count come from the first connector definition only, so a
					// definition must hold at least one entry.
					networkInfo.Type = networkDeviceDefinition.ConnectionType.Defs[0].Type;
					networkInfo.PortSpeed = String.Empty;
					if (networkDevice.Connectors.Length > 0) {
						networkInfo.PortSpeed = tempBPS;
					}
					networkInfo.Ports = networkDeviceDefinition.ConnectionType.Defs[0].Count;
				}
				
				this.networkPageUiData.networkInfoList.Add(networkInfo);
			}
		}

		/// <summary>
		/// Network node to network
		/// </summary>
		/// <param name="GUID"></param>
		/// <returns></returns>
		public ComplexData.Shared.Network NetworkNodeToNetwork(string GUID) {

			ComplexData.Shared.Network network = new ComplexData.Shared.Network();

			Network.Node.Device.Networking.NetworkingNode networkingNode = (Network.Node.Device.Networking.NetworkingNode) Project.GetNodeByGUID(Network.Node, GUID);

			network.NodeID = networkingNode.GUID.ToString();
			network.Name = networkingNode.Name;
			network.Model = networkingNode.DeviceDefinition.ProductType.Name;
			// The device type is the node class name without "Node", e.g. "RouterNode" becomes
			// "Router", matching the names used by the device type list.
			network.NetworkDeviceType = networkingNode.GetType().Name;
			network.NetworkDeviceType = network.NetworkDeviceType.Replace("Node", String.Empty);
			network.NetworkType = ((NetworkDevice)networkingNode.DeviceDefinition).ConnectionType.Defs[0].Protocol;

			return network;
		}

		/// <summary>
		/// Network to network node
		/// </summary>
		/// <param name="network"></param>
		/// <returns></returns>
		public Network.Node.Device.Networking.NetworkingNode NetworkToNetworkNode(ComplexData.Shared.Network network) {
			// Returns null for any device type other than Bridge, Router or Switch, including
			// ServerlessBackup.
			Network.Node.Device.Networking.NetworkingNode returnNetworkingNode = null;
			if (network.NetworkDeviceType.Equals(EnumCommData.NetworkDeviceType.Bridge.ToString())) {
				Product.Definition.Network.Bridge bridge = (Product.Definition.Network.Bridge) ManagerDevice.Instance().ManagerNetwork.FindByName(network.Model);
				returnNetworkingNode = new BridgeNode(bridge, network.Name, Project.Equipment.Node);
				returnNetworkingNode.DeviceDefinition = bridge;
			} else if (network.NetworkDeviceType.Equals(EnumCommData.NetworkDeviceType.Router.ToString())) {
				Product.Definition.Network.Router router = (Product.Definition.Network.Router) ManagerDevice.Instance().ManagerNetwork.FindByName(network.Model);
				returnNetworkingNode = new RouterNode(router, network.Name, Project.Equipment.Node);
				returnNetworkingNode.DeviceDefinition = router;
			} else if (network.NetworkDeviceType.Equals(EnumCommData.NetworkDeviceType.Switch.ToString())) {
				Product.Definition.Network.Switch switchDevice = (Product.Definition.Network.Switch) ManagerDevice.Instance().ManagerNetwork.FindByName(network.Model);
				returnNetworkingNode = new SwitchNode(switchDevice, network.Name, Project.Equipment.Node);
				returnNetworkingNode.DeviceDefinition = switchDevice;
			}
			return returnNetworkingNode;
		}

		/// <summary>
		/// Encodes the Port Speed
		/// </summary>
		/// <returns></returns>
		internal string GetPortSpeed() {
			string speed = String.Empty;
			if (String.Empty != networkObject.Model) {
				NetworkDevice networkDevice = (NetworkDevice)ManagerDevice.Instance().ManagerNetwork.FindByName(networkObject.Model);
      
				// A temporary node is built from the current form values only to read the speed of
				// its first connector; it returns empty when Model is empty, the type has no network
				// node (ServerlessBackup) or the node has no connectors.
				Network.Node.Device.Networking.NetworkingNode networkingNode = NetworkToNetworkNode(networkObject);
				if (networkingNode == null) {
					return speed;
				}
				networkingNode.SwapFrom(networkingNode);
        foreach (Connector port in networkingNode.Connectors) {
          speed = port.BandwidthMax.ToString();
          break;
        }
      }

      return speed;
		}
	}
}
