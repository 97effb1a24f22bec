using System;
using System.Xml;
using Lannoria.Product.Definition.Application;
using Lannoria.Network.Node.Device.Computer;

namespace Lannoria.Network.Node.Application
{
	/// <summary>
	/// OBDRNode is an application node based on an OBDR definition.
	/// </summary>
	[Serializable]
	public class OBDRNode : ApplicationNode
	{
		// constructors

		public OBDRNode(string name, ComputerNode parent)
			: base(name, parent)
		{
		}

		public OBDRNode(OBDR obdrDefinition, 
			string name, ComputerNode parent)
			: base(obdrDefinition, name, parent)
		{
		}

		public new OBDR DeviceDefinition
		{
			get
			{
				// Throws InvalidCastException if the base holds a non-OBDR definition; a null
				// definition returns null.
				return (OBDR) base.DeviceDefinition;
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
				// Returns null rather than an empty array; callers must null-check before
				// iterating.
				return null;
			}
		}
	}
}
