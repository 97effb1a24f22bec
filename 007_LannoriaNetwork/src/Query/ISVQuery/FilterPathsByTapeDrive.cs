/*
 * Collects every job path across ISV nodes whose tape drive is the given drive, gathering them in
 * Paths as nodes are fed to DoMatch.
 */
using System;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Storage;

namespace Lannoria.Network.Query.ISVQuery
{
	[Serializable]
	public class FilterPathsByTapeDrive : BaseFilter
	{
		private TapeDriveNode tapedriveNode;
		private PathArray paths = new PathArray();

		public FilterPathsByTapeDrive(TapeDriveNode tapedrive)
		{
			TapeDrive = tapedrive;
		}
		
		/// <summary>
		/// Drives are compared with ==, and the method returns false for every node, so results are
		/// read only from Paths, never from the return value.
		/// </summary>
		public override bool DoMatch( Node.Node node )
		{
			if ( node is ISVNode )
			{
				ISVNode isv = node as ISVNode;
				foreach ( Job job in isv.Jobs )
				{
					foreach ( Path path in job.Paths )
					{
						if ( path.TapeDrive == TapeDrive )
						{
							Paths.Add( path );
						}
					}
				}
			}
			return false;
		}

		public PathArray Paths
		{
			get
			{
				return paths;
			}
		}

		public TapeDriveNode TapeDrive
		{
			get
			{
				return tapedriveNode;
			}
			set
			{
				tapedriveNode = value;
			}
		}
	}
}
