/*
 * Abstract base for network nodes that holds a name, a parent, an optional behavior, a GUID, a
 * sorted event list and a stack of earlier clones. Initialize and SwapFrom each call their pre,
 * main and post hooks in a fixed order, and only the post-swap hook has a body, which deletes the
 * old node. EvaluateBehavior runs passes until one ends without Changed being set, and it writes
 * an XML pass element per pass when ConfigManager enables XML logging. Level and GetParentAtLevel
 * walk the Parent chain.
 */
using System;
using System.Xml;

using Lannoria.Network.Behavior;
using Lannoria.Network.Connector;
using Lannoria.Network.Edge;
using Lannoria.Network.Exception;

using Lannoria.Network.Collection;

using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Common.Configuration;

using Lannoria.Diagnostics;

namespace Lannoria.Network.Node
{
	using System;

	[Serializable]
	public abstract class Node
	{
		private string name;
		private CompoundConnectedNode parent;
		private Behavior.Behavior behavior;
		private Guid guid = Guid.NewGuid();

		/// <summary>
		/// One list serves Add, NextEvent and CurrentEvents; EvaluateBehavior empties it once,
		/// before its first pass.
		/// </summary>
		NetworkEventSortedList eventArgsSortedList = new NetworkEventSortedList();
		// Internal state -  This is the CLR stack.
		[NonSerialized]		
		NodeStack previousStates= new NodeStack();

		/// <summary>
		/// Until a snapshot overwrites it, the timestamp is the time the node was constructed.
		/// </summary>
		DateTime snapshottimestamp = DateTime.Now;
		private bool changed = false;
		private bool isDeleted = false;

		protected Node(string name, CompoundConnectedNode parent)
		{
			this.name = name;
			this.parent = parent;
		}

		#region Lifetime management 

		public void Initialize()
		{
			OnPreInitialize();
			OnInitialize();
			OnPostInitialize();
		}

		internal virtual void OnPreInitialize()
		{
		}

		internal virtual void OnInitialize()
		{
		}

		internal virtual void OnPostInitialize()
		{
		}


		internal void Refresh()
		{
		}


		internal virtual void CleanUp()
		{
		}


		public virtual void Delete()
		{
			// Only the flag is set; no edges or parent links are touched, so callers must check
			// IsDeleted.
			isDeleted = true;
		}

		#endregion

		#region Behavior Evaluation
		internal void EvaluateBehavior(DateTime t, XmlElement xmlElementParent)
		{

			int pass = 1;
			XmlElement xmlElement = null;

			// Events are cleared only before pass 1, so events added in one pass are still listed
			// in later passes.
			ClearEvents();

			do
			{
				Trace.WriteLine("Behavior [assigned=" + IsBehaviorAssigned + "], " + 
					"Evaluate [" + pass + "] :: " + 
					this.GetType().Name + "[" + Name + "], " + t.ToString() );

				// Changed is reset at the start of every pass, so the loop runs again only if the
				// hooks or behavior set it during this pass.
				Changed = false;

				if (ConfigManager.Instance().XmlLogging)
				{
					// When logging is off, xmlElement stays null and the hooks receive null; when
					// it is on, xmlElementParent must not be null.
					xmlElement = PrePassSnapshot(xmlElementParent, t, pass);
                }
				OnPreEvaluateBehavior(t,xmlElement);

				if (IsBehaviorAssigned)
				{
					this.Behavior.EvaluateBehavior(t);
				}
				OnPostEvaluateBehavior(t,xmlElement);

				if (ConfigManager.Instance().XmlLogging)
				{
					// The node's attributes and current events are written onto this pass's
					// element.
					PostPassSnapshot(xmlElement,t);
				}
				pass++;
			}
			while(Changed);
		}
		
		
		protected virtual void OnPreEvaluateBehavior(DateTime t, XmlElement xmlElement)
		{
		}

		protected virtual void OnPostEvaluateBehavior(DateTime t, XmlElement xmlElement)
		{
		}

		#endregion

		#region Networking 

		internal void Add(NetworkEvent evt)
		{
			Events.Add(evt);
		}
		internal void Add(object source, EnumVerb eventVerb, DateTime t)
		{
			Events.Add(new NetworkEvent(source, t, eventVerb));
		}

		internal virtual NetworkEvent NextEvent(DateTime t)
		{
			return Events.NextEvent(t);
		}

		internal virtual NetworkEventSortedList CurrentEvents(DateTime t)
		{
			return Events.CurrentEvents(t);
		}

		internal void ClearEvents()
		{
			Events.Clear();
		}

		#endregion

		#region Behavior 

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

		public CompoundConnectedNode Parent
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}

		public Guid GUID
		{
			get
			{
				return guid;
			}

			set
			{
				guid = value;
			}
		}

		protected Behavior.Behavior Behavior
		{
			get
			{
				return behavior;
			}
			set
			{
				behavior = value;
			}

		}
		/// <summary>
		/// True when any behavior object is set; nodes without one still run both evaluation hooks
		/// each pass.
		/// </summary>
		bool IsBehaviorAssigned
		{
			get
			{
				if (behavior == null)
					return false;
				return true;
			}
		}


		#endregion

        #region State

		protected NetworkEventSortedList Events
		{
			get
			{
				return eventArgsSortedList;
			}
		}

		public NodeStack PreviousStates
		{
			get
			{
				// previousStates is NonSerialized, so after deserialization it is null; it is
				// rebuilt empty here on first access.
				if (previousStates == null)
				{
					previousStates = new NodeStack();
				}
				return previousStates;
			}
		}


		public DateTime SnapShotTimeStamp
		{
			get
			{
				return snapshottimestamp;
			}
			set
			{
				snapshottimestamp = value;
			}
		}

		internal virtual bool Changed
		{
			get
			{
				return changed;
			}
			set
			{
				changed = value;
			}
		}
		#endregion

		#region Cascaded Process 

		public bool IsDeleted
		{
			get
			{
				return isDeleted;
			}
		}

		#endregion

		#region Hierarchy useful methods
		/// <summary>
		/// Levels count down from the root at 0; any level at or below this node's own returns this
		/// node. Example: at Level 3, asking for level 1 gives jump 2, which is the parent's
		/// parent.
		/// </summary>
		public Node GetParentAtLevel(int level)
		{
			if (level > this.Level)
			{
				return this;
			}
			if (level == this.Level)
			{
				return this;
			}

			int jump =  Level - level;

			Node m = this;
			for (int i=0; i < jump; i++)
			{
				if (m == null)
				{
					Trace.WriteLine("Cannot go higher than level " + i + " " + this.GetType().Name + ":" + Name ,TraceLevel.Warning);
				}
				else
				{
					m = m.Parent;
				}
			}
			return m;
		}

		/// <summary>
		/// Retrivies the level¨of nesting based on parent hierarchy.
		/// </summary>
		public int Level
		{
			get
			{
				// Ancestors are counted, not nodes: a node with no parent is 0 and its direct
				// child is 1.
				Node m = this.Parent;
				int count = 0;
				while (m != null)
				{
					m = m.Parent;
					count++;
				}
				return count;
			}
		}

		#endregion


		#region Swap

		public void SwapFrom(Node n)
		{
			OnPreSwapFrom(n);
			OnSwapFrom(n);
			OnPostSwapFrom(n);
		}

		protected virtual void OnPreSwapFrom(Node n)
		{
		}

		protected virtual void OnSwapFrom(Node oldNode)
		{
		}

		protected virtual void OnPostSwapFrom(Node n)
		{
			// The replaced node is marked deleted; an override that does not call this base method
			// leaves it undeleted.
			n.Delete();
		}

		#endregion

		#region Snapshot

		internal XmlElement PrePassSnapshot(XmlElement xmlElementParent, DateTime t, int pass)
		{
			// OwnerDocument is read before the logging check, so xmlElementParent must be non-null
			// even when logging is off.
			XmlDocument xmlDoc = xmlElementParent.OwnerDocument;

			if (!ConfigManager.Instance().XmlLogging)
			{
				XmlElement x2 = xmlDoc.CreateElement("XmlLogging");
				x2.InnerText = "Off";
				// When logging is off, the returned element is not attached to any parent.
				return x2;
			}

			// Write to XML log
			XmlElement xmlElement = xmlDoc.CreateElement("Pass");
			xmlElementParent.AppendChild(xmlElement);

			XmlAttribute xmlAtt = xmlDoc.CreateAttribute("Id");
			xmlAtt.Value = pass.ToString();
			xmlElement.Attributes.Append(xmlAtt);			
			return xmlElement;
		}

		internal void PostPassSnapshot(XmlElement xmlElement, DateTime t)
		{
			StateSnapshot(xmlElement, t);
		}

		internal XmlElement StateSnapshot(XmlDocument xmlDoc, DateTime t)
		{
			if (!ConfigManager.Instance().XmlLogging)
			{
				
				XmlElement x2 = xmlDoc.CreateElement("XmlLogging");
				x2.InnerText = "Off";
				return x2;
			}
			
			XmlElement xmlElement = xmlDoc.CreateElement("Node");

			StateSnapshot(xmlElement, t);

			return xmlElement;
		}

		internal virtual void StateSnapshot(XmlElement xmlElement, DateTime t)
		{
			// The timestamp is updated before the logging check, so it changes even when nothing
			// is written.
			SnapShotTimeStamp = t;
			XmlDocument xmlDoc = xmlElement.OwnerDocument;

			if (!ConfigManager.Instance().XmlLogging)
			{
				XmlElement x2 = xmlDoc.CreateElement("XmlLogging");
				x2.InnerText = "Off";
				return;
			}
				
			XmlAttribute xmlAtt = xmlDoc.CreateAttribute("Name");
			xmlAtt.Value = Name;
			xmlElement.Attributes.Append(xmlAtt);

			// Serialize Node Type
			xmlAtt = xmlDoc.CreateAttribute("Type");
			xmlAtt.Value = this.GetType().Name;
			xmlElement.Attributes.Append(xmlAtt);

			// Write Timestamp
			xmlAtt = xmlDoc.CreateAttribute("SnapshotTime");
			xmlAtt.Value = SnapShotTimeStamp.ToString();
			xmlElement.Attributes.Append(xmlAtt);

			// Guid Serialization

			xmlAtt = xmlDoc.CreateAttribute("Guid");
			xmlAtt.Value = this.GUID.ToString();
			xmlElement.Attributes.Append(xmlAtt);

			// Events Logging

			NetworkEventSortedList evts = CurrentEvents(t);
			foreach (NetworkEvent evt in evts)
			{

				XmlElement xml = xmlDoc.CreateElement("NetworkEvent");
				xmlElement.AppendChild(xml);
				xml.InnerText = evt.Verb.ToString();
			}
		}

		internal virtual void StateSnapshot(DateTime t)
		{
			if (ConfigManager.Instance().PreservePreviousStates == true)
			{
				SnapShotTimeStamp = t;

				// Keep track of previous states in the CLR stack
				Node n = new CloneFactory().Create(this);
				// Each call pushes one more clone and nothing pops here, so the stack grows with
				// every snapshot taken while the option is on.
				PreviousStates.Push(n);
			}
		}

		public void StateSnapshot(System.IO.TextWriter writer)
		{
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("Snapshot");
			// The element belongs to a new document and is never appended; with logging off it
			// stays empty, and only the timestamp changes.
			StateSnapshot(xmlElement,DateTime.Now);
			
			Lannoria.Common.Util.XmlFormatter fwriter = new Lannoria.Common.Util.XmlFormatter(writer);
			
			fwriter.Print(xmlElement);
		}

		public void PrintSummary()
		{
			StateSnapshot(System.Console.Out);
		}


		#endregion
		#region Clone

		public Node Clone()
		{
			CloneFactory cFactory = new CloneFactory();
			// This goes through the same CloneFactory that StateSnapshot(DateTime) uses for
			// previous states.
			return cFactory.Create(this);
		}

		#endregion
	}
}
