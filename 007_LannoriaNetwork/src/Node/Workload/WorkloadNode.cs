/*
 * An associated node that stands for one workload kind and is named after the enum value's text.
 * It schedules no events and reports no associations, returning null for both.
 */
using System;
using Lannoria.Network.Match;

namespace Lannoria.Network.Node.Workload
{
    [Serializable]
	public class WorkloadNode : AssociatedNode
	{
		private EnumWorkload type;

		public WorkloadNode(EnumWorkload enumWorkload, CompoundConnectedNode node)
			: base( enumWorkload.ToString(), node)
		{
			type = enumWorkload;
		}


		public EnumWorkload Type
		{
			get
			{
				return type;
			}

			// Changing Type does not rename the node.
			set
			{
				type = value;
			}
		}

		internal override NetworkEvent NextEvent( DateTime t) 
		{ 
			return null;
		}

		#region AssociatedNode Methods
		public override Node[] Associations
		{
			get
			{
				return null;
			}
		}
		#endregion
	}
}
