/*
 * Shared base for the solution XML builders. It holds static state that the builders read and
 * provides helpers that append elements and attributes to one shared XmlDocument, naming them
 * straight from NodeNames members. The static document, network and equipment fields must be
 * assigned before any builder runs, because the helpers and PreExistDevice use them directly. The
 * node-map helpers walk a topology's devices and compound nodes and collect each node once by
 * GUID.
 */
using System;
using System.Xml;
using Lannoria.Common.Quantity;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Collection.Composite;
using Lannoria.Network.Connector;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Volume;
using Lannoria.Product.Definition;

namespace Lannoria.SolutionXMLGenerator.Build.Xml.CommonType
{
	/// <summary>
	/// Summary description for BuilderBase.
	/// </summary>
	public class BuilderBase
	{

		/// <summary>
		/// Static, so one document is shared by every builder instance. Each Add helper creates its
		/// nodes from it, and while it is null those helpers throw NullReferenceException.
		/// </summary>
		internal static XmlDocument document;
		/// <summary>
		/// Members must spell node class names exactly, since GetNodes compares them with
		/// GetType().Name.
		/// </summary>
		public enum EnumNetworkNodeNames
		{
			TopologyNode ,
			ServerNode,
			HardDiskNode ,
			HBANode ,
			TapeDriveNode,
			AutoLoaderNode ,
			AutomationNode ,
			OpticalNode ,
			RAIDNode ,
			SubSystemNode,
			BridgeNode ,
			GatewayNode ,
			NetworkNode ,
			RouterNode ,
			SwitchNode ,
			VolumeNode ,
			ISVNode , 
			MediaNode,
			OSNode ,
			StorageControllerNode,
			ComputerNode
		}

		/// <summary>
		/// Member names are written verbatim as XML element and attribute names, including the
		/// lowercase currency.
		/// </summary>
		public enum NodeNames
		{
			Solution,
			SchemaVersion,
			LannoriaType,
			LannoriaVersion,
			Info,
			User,
			Site,
			SolutionTitle,
			Date,
			HPTitle,
			Disclaimer,
			SolutionType,
			Links,
			Connection,
			Source,
			BoundTo,
			Nodes,
			Computer,
			Storage,
			EVA,
			XP,
			Network,
			Device,
			DiskArray,
			Tape,
			NAS,
			Optical,
			Software,
			Name,
			Model,
			NodeID,
			PreExisting,
			Type,
			Version,
			OS,
			ClusterSupport,
			Support,
			DiskController,
			HBA,
			ConnectorID,
			Bus,
			Slot,
			Port,
			Price,
			Value,
			currency,
			ID,
			Volume,
			Capacity,
			VolumeType,
			Partition,
			Unit,
			BackupdataSize,
			AnnualGrowth,
			Workload,
			Assignment,
			Length,
			PartNo,
			PortID,
			RackMount,
			MaxSCSIPorts,
			MaxFibrePorts,
			MaxLANPorts,
			OpenConnections,
			MaxScsiConnections,
			InternodeConnectionRatio,
			UsedPorts,
			Schedules,
			ScheduleInfo,
			BackupStrategy,
			SamebackupWindow,
			BackupWindow,
			RestoreThreshold,
			BackupSetsKept,
			PartialsKept,
			PartialsErased,
			BetweenFullBackup,
			DailySchedule,
			Day,
			ISV,
			Volumes,
			WindowDuration,
			Start,
			End,
			Count,
			BackupType,
			PercentageChange,
			Data,
			StartTime,
			EndTime,
			MaxPorts,
			MinPorts,
			ConfiguredPorts,
			Drive,
			TapesAssigned,
			Drives,
			MaxBins,
			OBDRSupport,
			MailSlots,
			CleaningTape,
			Autoloader,
			Automation,
			Enclosure,
			MaxDrives,
			MailBox,
			DrivesInstalled,
			MixedStacking,
			MixedMedia,
			Passthrough,
			PassthroughPartNo,
			EmbeddedFCRouter,
			EmbeddedFCRouterPartNo,
			Extender,
			ExtenderPartNo,
			None
		}

		public enum ServerType
		{
			BackupServer,
			LanClient,
			SANClient
		}

		#region Attributes
		/// <summary>
		/// PreExistDevice queries both network and equipment, so both must be set before it is
		/// called.
		/// </summary>
		internal static Lannoria.Network.Network network;
		internal static TopologyNode topology;
		internal static Lannoria.Network.Network equipment;
		internal static string solutionName;
		internal static int designName;
		internal static NodeMap existingNodeMap = new NodeMap();
		

		
		#endregion Attributes

			
		public BuilderBase()
		{}

		internal XmlNode AddAttribute(XmlNode node, NodeNames name, string valueAttribute)
		{
			// The attribute name is the enum member's name, with no namespace.
			// XmlAttributeCollection.Append replaces an existing attribute of the same name, so
			// adding one twice keeps only the last value.
			XmlNode nodeAttrib = document.CreateNode(XmlNodeType.Attribute,name.ToString(),string.Empty);
			nodeAttrib.Value = valueAttribute;
			node.Attributes.Append((XmlAttribute)nodeAttrib);
			return nodeAttrib;
		}

		private string fetchAttribute(XmlNode node, string AttributeName)
		{
			if(node.Attributes[AttributeName]==null)
				return null;
			return node.Attributes[AttributeName].Value;
		}

		internal XmlNode AddElementNode(XmlNode node, NodeNames nodeName)
		{
			XmlNode elementNode = document.CreateNode(XmlNodeType.Element,nodeName.ToString(),string.Empty);
			node.AppendChild(elementNode);
			return elementNode;
		}

		internal XmlNode AddTextNode(XmlNode parentNode, NodeNames nodeName, string nodeValue)
		{
			// Setting InnerText stores the value as escaped text content, so markup characters in
			// nodeValue do not become child elements.
			XmlNode childNode = document.CreateNode(XmlNodeType.Element,nodeName.ToString(),string.Empty);
			childNode.InnerText = nodeValue;
			parentNode.AppendChild(childNode);
			return childNode;
		
		}

		public NodeMap GetNodes(EnumNetworkNodeNames NodeType,Node nodeParent)
		{
			// The cast throws InvalidCastException if nodeParent is not a CompoundConnectedNode.
			// Only direct SubNodes are checked, and the match is on the class's simple name. For
			// example, ServerNode matches a node whose class is named ServerNode but not a
			// subclass with another name.
			CompoundConnectedNode subNode = (CompoundConnectedNode)nodeParent;
			NodeMap nodeMap = new NodeMap();
			foreach(Node node in subNode.SubNodes)
				if((node.GetType().Name).Equals(NodeType.ToString()))
					nodeMap.Add(node);
			return nodeMap;
		}

		/// <summary>
		/// Method which adds TopologyNode subNodes to given Node map
		/// </summary>
		public bool	FillNodeMap(TopologyNode node, NodeMap nodeMap)
		{
			// Null arguments give false. Otherwise the result is true, even when the topology has
			// no devices.
			if(node == null)
				return false;
			if (nodeMap == null)
				return false;

			foreach (Node nodeDevice in node.Devices)
			{
				AddNodeToMap(nodeDevice,nodeMap);
			}

			return true;
		}

		/// <summary>
		/// Checks whether the device is preexisting in the network
		/// </summary>
		public bool PreExistDevice(Node nodeDevice)
		{
			if(!(nodeDevice is IDeviceNode))
				return false;
			
			// A node that is not an IDeviceNode has already returned false. By case: found in both
			// gives true; found in network but not in equipment gives false; every other
			// combination, including found in neither, gives true.
			bool isNewDevice = equipment.Query.Nodes.ExistDevice((IDeviceNode)nodeDevice);
			bool isFullDevice = network.Query.Nodes.ExistDevice((IDeviceNode)nodeDevice);
			
			if(isNewDevice
				&& isFullDevice ){
				return true;
			}				
			if(isNewDevice==false && isFullDevice == true){
				return false;
			}

			return true;			
		}
		/// <summary>
		/// Method which adds Node to Node map and checks for CompoundConnected node and adds it subnodes to map
		/// </summary>
		private void AddNodeToMap(Node node, NodeMap nodeMap)
		{
			// The GUID check keeps each node in the map once, but the recursion into sub-nodes
			// still runs for a node already in the map.
			if(!nodeMap.Contains(node.GUID))
				nodeMap.Add(node);
			if(node is CompoundConnectedNode)
			{
				CompoundConnectedNode subNode = (CompoundConnectedNode)node;
				foreach (Node n in subNode.SubNodes)
					AddNodeToMap(n, nodeMap);
			}
		}
	}
}
