/*
 * A storage subsystem node that owns its own tape-drive and optical maps and one external
 * connector. Both constructors run ConstructorCommon before they create the connector. The
 * name-only form always makes a male SCSI Centronics connector, while the definition form builds
 * the connector from the definition's ExternalInterface. When a tape drive is swapped in, its
 * volumes move onto one of this subsystem's tape drives, the connectors are swapped and the base
 * swap runs. Any other node type is only logged as an error. SubNodes lists the tape drives
 * followed by the opticals.
 */
using System;

using Lannoria.Network.Collection;
using Lannoria.Network.Match;
using Lannoria.Network.Node.Device;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network.Connector;
using Lannoria.Diagnostics;

namespace Lannoria.Network.Node.Device.Storage
{
	[Serializable]
	public class SubSystemNode : CompoundStorageNode
	{
		private Connector.Connector externalInterface;
		private OpticalNodeMap       opticals;
		private TapeDriveNodeMap     tapedrives;

		public SubSystemNode(String name, CompoundConnectedNode parent)
			: base(name, parent)
		{
			ConstructorCommon();
			this.ExternalInterface = FactoryConnector.Instance().Create
			                         (this, EnumPhysicalConnector.SCSI_Centronics, EnumGender.Male);
		}

		public SubSystemNode(SubSystem ssDef, String name, CompoundConnectedNode parent)
			: base(ssDef, name, parent)
		{
			ConstructorCommon();
			this.ExternalInterface = FactoryConnector.Instance().Create
			                         (this, ssDef.ExternalInterface);
		}

		private void ConstructorCommon()
		{
			tapedrives = new TapeDriveNodeMap( this);
			opticals   = new OpticalNodeMap  ( this);	
		}

		/// <summary>
		/// Hides the base property with a SubSystem-typed view. The getter casts, so a
		/// non-SubSystem definition stored through the base property would throw
		/// InvalidCastException here.
		/// </summary>
		public new SubSystem DeviceDefinition
		{
			get
			{
				return (SubSystem) base.DeviceDefinition;
			}
			set
			{
				base.DeviceDefinition = value;
			}
		}

		public Connector.Connector ExternalInterface
		{
			get { return externalInterface; }
			set { externalInterface = value; }
		}

		public OpticalNodeMap Opticals
		{
			get { return opticals; }
			set { opticals = value; }
		}
		
		public TapeDriveNodeMap TapeDrives
		{
			get { return tapedrives; }
			set { tapedrives = value; }
		}

        protected override void OnSwapFrom( Node n)
        {
            if( n is TapeDriveNode)
            {
                TapeDriveNode td = (TapeDriveNode)n;
                bool moved = false;
                // The inner loop breaks after one pass, so every volume goes to the first tape
                // drive in this subsystem's map. If TapeDrives is empty, nothing moves and the
                // source drive keeps its volumes.
                foreach( Volume.VolumeNode vn in td.Volumes)
                {
                    foreach( TapeDriveNode tdn in this.TapeDrives)
                    {
                        vn.Parent = tdn;
                        tdn.Volumes.Add( vn);
                        // The source collection is cleared once the outer foreach has finished.
                        moved = true;
                        break;
                    }
                }
                if( moved)
                {
                    td.Volumes.Clear();
                }
                ConnectorSwapper swap = new ConnectorSwapper();
                swap.Execute( (ConnectedNode)td, (ConnectedNode) this);
                base.OnSwapFrom( td);
                return;
            }
            Trace.WriteLine( GetType().Name + " - Does not support swapping with devices other than tapedrive", TraceLevel.Error);
        }

		public override Node[] SubNodes
		{
			get
			{
				NodeArray narray = new NodeArray();
				narray.Add( this.TapeDrives);
				narray.Add( this.Opticals);

				return narray.ToArray();
			}
		}
	}
}
