using System;
using System.Xml;
using Lannoria.Product.Definition.Application;
using Lannoria.Network.Node.Device.Computer;

namespace Lannoria.Network.Node.Application
{
	/// <summary>
	/// Summary description for DatabaseNode.
	/// </summary>
	[Serializable]
	public class DatabaseNode : ApplicationNode
	{
		// constructors

		public DatabaseNode(string name, ComputerNode parent)
			: base(name, parent)
		{
		}

		public DatabaseNode(Database databaseDefinition, 
			string name, ComputerNode parent)
			: base(databaseDefinition, name, parent)
		{
		}

		public new Database DeviceDefinition
		{
			get
			{
				// A definition set through the base as another type throws InvalidCastException
				// here; null comes back as null.
				return (Database) base.DeviceDefinition;
			}
			set
			{
				base.DeviceDefinition = value;
			}
		}

		internal override NetworkEvent NextEvent(DateTime t)
		{
			// generate the next event from this Node
			return Events.NextEvent(t);
		}

		/// <summary>
		/// takes a snapshot of the current state of the device into the given XML element
		/// </summary>
		/// <param name="xmlElementParent">xml element in which to save the state.
		/// Could be an element that represents the simulation
		/// (i.e. first in a intervalic sequence),
		/// or just another (i.e. middle in a intervalic sequence).</param>
		/// <param name="t">time at which state was measured.</param>
		internal override void StateSnapshot(XmlElement xmlElementParent, 
			DateTime t)
		{
			base.StateSnapshot(xmlElementParent, t);
		}

		public override Node[] Associations
		{
			get
			{
				// No associated nodes: callers get null, not an empty array, so check before
				// iterating.
				return null;
			}
		}
	}
}
