/*
 * Filter that keeps tape drives whose four traits each equal the matching flag: parent is a
 * ComputerNode, parent is a TopologyNode, IsActualDevice and IsPlaceholder. A drive is added to
 * the internal map only when all four agree, so the flags act as exact requirements rather than
 * optional inclusions.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Collection;

namespace Lannoria.Network.Query.TapeDriveQuery
{
	[Serializable]
	public class FilterTapeDrive : BaseFilter
	{
		#region Protected

		/// <summary>
		/// All flags start false, so a fresh filter only keeps drives whose parent is neither a
		/// computer nor a topology node and which are neither actual devices nor placeholders.
		/// </summary>
		private bool internal_ = false;
		private bool external = false;
		private bool actualDevices = false;
		private bool placeholders = false;
		private TapeDriveNodeMap tapedrives = new TapeDriveNodeMap();

		#endregion

		#region Properties

		public bool Internal
		{
			get
			{
				return internal_;
			}
			set
			{
				internal_ = value;
			}
		}

		public bool External
		{
			get
			{
				return external;
			}
			set
			{
				external = value;
			}
		}

		public bool ActualDevices
		{
			get
			{
				return actualDevices;
			}
			set
			{
				actualDevices = value;
			}
		}

		public bool Placeholders
		{
			get
			{
				return placeholders;
			}
			set
			{
				placeholders = value;
			}
		}

		internal TapeDriveNodeMap Result
		{
			get
			{
				return tapedrives;
			}
		}

		#endregion

		public override bool DoMatch( Node.Node node )
		{
			if ( node is TapeDriveNode )
			{
				TapeDriveNode tapedrive = (TapeDriveNode)node;
				// For example, Internal=true, External=false, ActualDevices=true and
				// Placeholders=false keep a real, non-placeholder drive under a ComputerNode but
				// reject the same drive under a TopologyNode.
				if ( _Internal_(tapedrive) && _External_(tapedrive) && _IsActualDevice_(tapedrive) && _IsPlaceholder_(tapedrive) )
				{
					Result.Add( tapedrive );
					return true;
				}
			}
			return false;
		}

		#region Private

		private bool _Internal_( TapeDriveNode tapedrive )
		{
			bool Result = (tapedrive.Parent is ComputerNode);
			if ( Result != Internal )
			{
				return false;
			}
			return true;
		}
		private bool _External_( TapeDriveNode tapedrive )
		{
			bool Result = (tapedrive.Parent is TopologyNode);
			if ( Result != External )
			{
				return false;
			}
			return true;
		}
		private bool _IsActualDevice_( TapeDriveNode tapedrive )
		{
			if ( tapedrive.IsActualDevice != ActualDevices )
				return false;
			return true;
		}
		private bool _IsPlaceholder_( TapeDriveNode tapedrive )
		{
			if ( tapedrive.IsPlaceholder != Placeholders )
				return false;
			return true;
		}

		#endregion
	}
}
