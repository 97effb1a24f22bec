using Lannoria.Diagnostics;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Connector;
using Lannoria.Network.DataPath;
using Lannoria.Network.Edge;
using Lannoria.Network;


namespace Lannoria.Network.Parser
{
	/// <summary>
	/// Visits all nodes of a network topology.
	/// </summary> 
	/// <remarks>
	/// This is offered to simplify having to override all visit methods when only a few nodes need to be processed.
	/// <para>
	/// Should you need a visitor tpye pattern for another purpose this class need not be used.
	/// </para>
	/// </remarks>
	/// <seealso cref="ComputerNodeParser"/>
	///  <seealso cref="StorageParser"/>
	/// <seealso cref="EdgeParser"/>
	/// <example>
	/// These are, for instance, good nodes to override to see a high level view of a network topology::
	/// <code>OnStorageNode(StorageNode)
	/// OnComputerNode(ComputerNode)
	/// </code>
	/// </example>
	public abstract class NodeParser : Parser
	{
		/// <summary>
		/// Set on each Execute, so after a run it still points at the last network traversed.
		/// </summary>
		private Lannoria.Network.Network network;
		private bool enabled = true;
		/// <summary>
		/// int.MaxValue leaves depth unbounded; a value of zero or less stops the walk before the
		/// root is visited.
		/// </summary>
		private int maxDepth = int.MaxValue;
		/// <summary>Triggers node visiting.</summary>
		public sealed override void Execute(Network network)
		{
			// never expose the following in protected virtual methods. Even yet they are only used to simplify, derived types should be able to do what they want with the executor.
			this.network = network;

			// Reset runs before the pre-execute hook so state left by an earlier run is cleared
			// before anything reads it.
			OnReset();
			OnPreExecute(network);
			// The root node is depth 0; each sub node of a CompoundConnectedNode is one deeper.
			OnExecute(network.Node, 0);
			OnPostExecute(network);
		}

		/// <summary>Called when then parser is being reused so that internal flags and state may be reset.</summary>
		protected virtual void OnReset()
		{
		}

		/// <summary>Called prior to invokation of <see cref="Execute(Network)"/></summary>
		protected virtual void OnPreExecute(Network network)
		{
		}

		/// <summary>Called after invokation of <see cref="Execute(Network)"/></summary>
		protected virtual void OnPostExecute(Network network)
		{
		}

        /// <summary>
        /// Recursive walk: descends only through CompoundConnectedNode sub nodes, so a node
        /// reachable only through connectors or associations is not visited by this method.
        /// </summary>
        private void OnExecute(Lannoria.Network.Node.Node node, int depth)
		{
			//<stop can be disabled>
			if (Enabled == false)
			{
				// Enabled is checked on every node, so clearing it during a walk stops the
				// remaining nodes and subtrees from being visited.
				Trace.WriteLine(this.GetType() + " - Disabled is set to true. Not processing any nodes", TraceLevel.Verbose);
				return;
			}
			//</stop can be disabled>

			//<stop at depth of my choosing>
			if (depth >= MaxDepth)
			{
				// A node at MaxDepth is neither visited nor expanded; MaxDepth 1 visits only the
				// root.
				return;
			}
			//</stop at depth of my choosing>


			//<operation>
			this.OnNode(node);
			//</operation>

			//<visitor entry points>
			if (node is Lannoria.Network.Node.Device.IDeviceNode)
			{
				Lannoria.Network.Node.Device.IDeviceNode deviceNode = node as Lannoria.Network.Node.Device.IDeviceNode;
				OnDeviceNode(deviceNode);
			}
			// These checks are independent ifs, not else-ifs, so a node matching several types
			// gets every matching callback, in this order.
			if (node is AssociatedNode)
			{
				AssociatedNode associatedNode = node as AssociatedNode;
				OnAssociatedNode(associatedNode);
			}
			if (node is ConnectedNode)
			{
				ConnectedNode connectedNode = node as ConnectedNode;
				OnConnectedNode(connectedNode);
			}
			if (node is SimpleConnectedNode)
			{
				SimpleConnectedNode simpleConnectedNode = node as SimpleConnectedNode;
				OnSimpleConnectedNode(simpleConnectedNode);
			}
			// The type callback runs before the children are walked, so it sees a parent before
			// any of its sub nodes.
			if (node is CompoundConnectedNode)
			{
				CompoundConnectedNode compoundConnectedNode = node as CompoundConnectedNode;
				OnCompoundConnectedNode(compoundConnectedNode);
				//now process children
				Lannoria.Network.Node.Node[] children = compoundConnectedNode.SubNodes;
				foreach (Lannoria.Network.Node.Node child in children)
				{
					// SubNodes is expected to be non-null; an empty array just ends this branch.
					OnExecute(child, depth + 1);
				}
			}
			//</visitor entry points>
		}

		///<summary>Called upon visiting every node in topology.</summary>
		protected virtual void OnNode(Lannoria.Network.Node.Node node)
		{
		}

		///<summary>Called upon visiting node of type ConnectedNode or any derived.</summary> 
		protected virtual void OnConnectedNode(ConnectedNode node)
		{
			// Derived types that override this without calling base stop OnConnector from being
			// called for this node.
			Lannoria.Network.Connector.Connector[] connectors = node.Connectors;
			foreach (Lannoria.Network.Connector.Connector connector in connectors)
			{
				OnConnector(connector);
			}
		}

		///<summary>Called upon visiting connector.</summary> 
		/// <remarks>Only if <see cref="OnConnectedNode"/> is overridden will <see cref="Lannoria.Network.Connector.Connector"/>'s be visited.</remarks>
		protected virtual void OnConnector(Lannoria.Network.Connector.Connector connector)
		{
		}

		///<summary>Called upon visiting node of type SimpleConnectedNode or any derived.</summary> 
		protected virtual void OnSimpleConnectedNode(SimpleConnectedNode simpleConnectedNode)
		{
			// Passthrough is tested first; a node that is both kinds only reaches
			// OnPassthroughNode.
			if (simpleConnectedNode is PassthroughNode)
			{
				PassthroughNode pn = (PassthroughNode)simpleConnectedNode;
				OnPassthroughNode(pn);
			}
			else if (simpleConnectedNode is SingleEndedNode)
			{
				SingleEndedNode sen = (SingleEndedNode)simpleConnectedNode;
				OnSingleEndedNode(sen);
			}
		}

		///<summary>Called upon visiting node of type PassthroughNode or any derived.</summary> 
		protected virtual void OnPassthroughNode(PassthroughNode passthroughNode)
		{
			if (passthroughNode is PassthroughDeviceNode)
			{
				PassthroughDeviceNode pdn = (PassthroughDeviceNode)passthroughNode;
				OnPassthroughDeviceNode(pdn);
			}
		}

		///<summary>Called upon visiting node of type SingleEndedNode or any derived.</summary> 
		protected virtual void OnSingleEndedNode(SingleEndedNode singleEndedNode)
		{
			if (singleEndedNode is SingleEndedDeviceNode)
			{
				SingleEndedDeviceNode ssen = (SingleEndedDeviceNode)singleEndedNode;
				OnSingleEndedDeviceNode(ssen);
			}
		}

		///<summary>Called upon visiting node of type PassthroughDevicedNode or any derived.</summary> 
        protected virtual void OnPassthroughDeviceNode(PassthroughDeviceNode passthroughDeviceNode)
		{
		}

		///<summary>Called upon visiting node of type SingleEndedDeviceNode or any derived.</summary> 
		protected virtual void OnSingleEndedDeviceNode(SingleEndedDeviceNode singleEndedDeviceNode)
		{
		}

		///<summary>Called upon visiting node of type CompoundConnectdNode or any derived.</summary>
		protected virtual void OnCompoundConnectedNode(CompoundConnectedNode compoundConnectedNode)
		{
			if (compoundConnectedNode is CompoundConnectedDeviceNode)
			{
				CompoundConnectedDeviceNode cdn = (CompoundConnectedDeviceNode)compoundConnectedNode;
				OnCompoundConnectedDeviceNode(cdn);
			}
		}

		///<summary>Called upon visiting node of type CompoundConnectedDeviceNode or any derived.</summary>
		protected virtual void OnCompoundConnectedDeviceNode(CompoundConnectedDeviceNode compoundConnectedDeviceNode)
		{
		}

		///<summary>Called upon visiting node of type AssociatedNode or any derived.</summary>
		protected virtual void OnAssociatedNode(AssociatedNode associatedNode)
		{
			// AssociatedDeviceNode wins over SoftwareNode because of the else-if.
			if (associatedNode is AssociatedDeviceNode)
			{
				AssociatedDeviceNode adn = (AssociatedDeviceNode)associatedNode;
				OnAssociatedDeviceNode(adn);
			}
			else if (associatedNode is SoftwareNode)
			{
				SoftwareNode sn = (SoftwareNode)associatedNode;
				OnSoftwareNode(sn);
			}
		}

		///<summary>Called upon visiting node of type AssociatedDeviceNode or any derived.</summary>
		protected virtual void OnAssociatedDeviceNode(AssociatedDeviceNode associatedDeviceNode)
		{
		}

		///<summary>Called upon visiting node of type SoftwareNode or any derived.</summary>
		protected virtual void OnSoftwareNode(SoftwareNode SoftwareNode)
		{
		}

        ///<summary>Called upon visiting node of type Device.IDeviceNode or any derived.</summary>
        protected virtual void OnDeviceNode(Lannoria.Network.Node.Device.IDeviceNode deviceNode)
		{
		}

        #region Properties

        /// <summary>
        /// The setter is public, but Execute overwrites this field with its argument at the start
        /// of each run.
        /// </summary>
        public Lannoria.Network.Network Network
        {
            get
            {
                return this.network;
            }
            set
            {
                this.network = value;
            }
        }

        /// <summary>Stop traversing a tree.</summary>
        /// <remarks>Available internally to 'stop at depth'. Idea is to expose to all derivatives so as to stop traversing a tree.</remarks>
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        /// <summary>All depths should be shallow(little zoom) so as to traverse the least ammount of nodes to get at what we are looking for.</summary>
        internal int MaxDepth
        {
            get
            {
                return this.maxDepth;
            }
            set
            {
                this.maxDepth = value;
            }
        }

        #endregion
	}
}
