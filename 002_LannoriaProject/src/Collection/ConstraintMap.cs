/*
 * Keeps Constraint objects keyed by the GUID of their device node, not by the node object itself,
 * so two node instances with the same GUID address one entry. Storage is the inherited Dictionary
 * from DictionaryEventBase.
 */
using System;
using System.Diagnostics;

using Lannoria.Collection;
using Lannoria.Network.Node.Device;

namespace Lannoria.Project.Collection
{
	[Serializable]
	public class ConstraintMap : DictionaryEventBase
	{
		/// <summary>
		/// Get or set the Constraint from the DeviceNode
		/// </summary>
		public Constraint this[IDeviceNode deviceNode]
		{
			get { return (Constraint) Dictionary[deviceNode.GUID]; }

			set { Dictionary[deviceNode.GUID] = value; }
		}

		public void Add(IDeviceNode deviceNode, Constraint constraint)
		{
			// Add is for nodes not yet present; the indexer setter assigns by key and so replaces
			// an existing entry for that GUID.
			Dictionary.Add(deviceNode.GUID, constraint);
		}

		/// <summary>
		/// Remove the Constraint from the DeviceNode
		/// </summary>
		public void Remove(IDeviceNode deviceNode)
		{
			Dictionary.Remove(deviceNode.GUID);
		}

		public bool Contains(IDeviceNode deviceNode)
		{
			return Dictionary.Contains(deviceNode.GUID);
		}

		#region Internal Methods -----------------
		#endregion Internal Methods --------------

		#region Debug Methods --------------------
		#endregion Debug Methods -----------------
	}
}
