/*
 * Records how one device node is treated in a project: whether it already exists and whether it is
 * kept or replaced, plus two obsolete float values. isNew and Keep hold no state of their own;
 * each is the negation of IsExisting and Replace respectively.
 */
using System;

using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;

namespace Lannoria.Project
{
	/// <summary>
	/// Summary description for Constraint.
	/// </summary>
	[Serializable]
	public class Constraint
	{
		private IDeviceNode iDeviceNode;

		private float constraintValue;
		private float weight;

		/// <summary>
		/// With these defaults a fresh constraint describes an existing device that is kept, so
		/// isNew and Replace both read false.
		/// </summary>
		private bool isExisting = true;
		private bool replace	= false;

		public Constraint(IDeviceNode iDeviceNode)
		{
			this.iDeviceNode = iDeviceNode;
		}

		public IDeviceNode DeviceNode
		{
			get { return iDeviceNode; }
			set { iDeviceNode = value; }
		}

		public Guid Guid
		{
			// Read through the current DeviceNode, so it changes when DeviceNode is reassigned and
			// throws NullReferenceException while DeviceNode is null.
			get { return DeviceNode.GUID; }
		}

		public bool isNew
		{
			get { return !IsExisting; }
			set { IsExisting = !value; }
		}

		public bool IsExisting
		{
			get { return isExisting; }
			set { isExisting = value; }
		}

		public bool Keep   
		{
			get { return !Replace; }
			set { Replace = !value; }
		}
		
		public bool Replace
		{
			get { return replace; }
			set { replace = value; }
		}

		[Obsolete("Not sure about it's use. Remove it soon", false)]
		public float ConstraintValue
		{
			get { return constraintValue; }
			set { constraintValue = value; }
		}

		[Obsolete("Not sure about it's use. Remove it soon", false)]
		public float Weight
		{
			get { return weight; }
			set { weight = value; }
		}
	}
}
