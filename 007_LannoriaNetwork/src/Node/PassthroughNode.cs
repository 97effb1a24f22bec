using System;
using System.Xml;


using Lannoria.Network.Connector;

namespace Lannoria.Network.Node
{
	using Network = Lannoria.Network;
	/// <summary>
	/// A Passthrough Node is any network simple connected node
	/// that can act as a pass-through to network data paths.
	/// 
	/// it creates path elements for each connector based
	/// on the actual network path exists with in device
	/// 
	/// for instance if a device has two connectors -
	///		one to network
	///		another to host
	///
	/// you could create two path elements - 
	///		one from network to host
	///		one from host to network
	/// </summary>
	[Serializable()]
	public abstract class PassthroughNode: SimpleConnectedNode
	{
		public PassthroughNode(string name, CompoundConnectedNode parent) : base(name, parent)
		{
		}

		internal override void OnPostInitialize()
		{
			// Elements must exist before the base post-initialization runs.
			this.CreatePassthroughElements();

			base.OnPostInitialize();

			Diagnostics.Trace.WriteLine(this.GetType().Name + "- Initialized", Diagnostics.TraceLevel.Verbose);
		}

		public Network.Behavior.PassthroughBehavior Behavior
		{
			get{ return (Network.Behavior.PassthroughBehavior) base.Behavior; }
			set{ base.Behavior = value; }
		}

		/// <summary>
		/// handles the mapping of network connectors to passthrough elements
		/// and their associated data paths - and the network
		/// </summary>
		internal Passthrough.PassthroughElementMap PassthorughElements
		{
			get { return this.passthorughElements; }
		}

		/// <summary>
		/// 
		/// Creates Passthrough Elements for each Source/Host connector 
		/// that is connectable to any network data path - transient or actual.
		/// 
		/// </summary>
		private void CreatePassthroughElements()
		{
			// first, clear our existing collection
			this.PassthorughElements.Clear();

			// Get Interested connectors
			Network.Connector.Connector[] connectors = this.Connectors;

			Passthrough.PassthroughElement element, passElement;

			// Go thru each Host like connector ..
			foreach(Network.Connector.Connector connector in connectors)
			{
				if (connector != null)
				{
					if (connector.Edge != null)
					{
						// let's go through and find all the network element we could connect to
						foreach(DataPath.ElementDataPath path in connector.Edge.ElementDataPaths)
						{
							// Now Create a Mapping
							if (!this.PassthorughElements.Contains(path.DataPath.GUID))
							{
								// Create Element
								element = new Passthrough.PassthroughElement(path.DataPath.GUID);
								element.Connectors.Add(connector);

								this.PassthorughElements.Add(element);
							}
							else
							{

								passElement = this.PassthorughElements[path.DataPath.GUID];
								passElement.Connectors.Add(connector);
							}
						}
					}
				}
			}//end of foreach
			
			
			// We just need to make sure that the target exsit in its target collection
			// temporary storage


			Passthrough.PassthroughElementMap removedElements = new Passthrough.PassthroughElementMap();
			
			// Elements whose Connect throws PassthroughException are collected first and removed
			// afterwards, because removing them inside this loop would alter the collection being
			// enumerated.
			foreach(Passthrough.PassthroughElement e in this.PassthorughElements)
			{
				try
				{
					e.Connect();
				}
				catch(Exception.PassthroughException)
				{
					removedElements.Add(e);
				}
			}
			
			
			foreach(Passthrough.PassthroughElement e in removedElements)
			{
				this.PassthorughElements.Remove(e);
			}
		}
		
		#region Overriden methods

		/// <summary>
		/// create a node snapshot and return it to the parent
		/// </summary>
		/// <param name="xmlElement"></param>
		/// <param name="t"></param>
		internal override void StateSnapshot(XmlElement xmlElement, DateTime t)
		{
			XmlDocument xmlDoc = xmlElement.OwnerDocument;

			// Should already be there
			if (Lannoria.Common.Configuration.ConfigManager.Instance().XmlLogging == false)
			{
				XmlElement xmlLogging = (XmlElement) xmlDoc.CreateElement("XmlLogging");
				xmlLogging.InnerText = "Off";
				return;
			}
		

			// First create this element
			base.StateSnapshot(xmlElement, t);

			// Create an element for each passthrough element
			foreach(Passthrough.PassthroughElement element in this.PassthorughElements)
			{
				XmlElement subXmlElement = element.StateSnapshot(xmlDoc, t);
				xmlElement.AppendChild(subXmlElement);
			}
		}

		#endregion

		#region Member

		private Passthrough.PassthroughElementMap passthorughElements = new Lannoria.Network.Passthrough.PassthroughElementMap();

		#endregion

	}//end of class
}
