/*
 * A typed list of IDeviceNode items built on the event-raising collection base. Every member
 * forwards to the inherited List. The indexer casts each entry back to IDeviceNode, so a
 * non-device entry in List would throw InvalidCastException there.
 */
using System;

using Lannoria.Network.Node.Device;

namespace Lannoria.Network.Node.Device
{
    [Serializable]
	public class ArrayIDevice : Lannoria.Collection.CollectionEventBase
	{
		public void Add(IDeviceNode idevice)
		{
			List.Add(idevice);
		}

        /// <summary>
        /// Appends each device of the other collection in its enumeration order.
        /// </summary>
        public void Add( ArrayIDevice idevices)
        {
            foreach( IDeviceNode idevice in idevices)
            {
                List.Add( idevice);
            }
        }

		public void Insert(int index, IDeviceNode idevice) 
		{
			List.Insert(index, idevice);
		}

		public int IndexOf(IDeviceNode idevice)
		{
			return List.IndexOf(idevice);
		}

		public bool Contains(IDeviceNode idevice)
		{
			return List.Contains(idevice);
		}

		public void Remove(IDeviceNode idevice)
		{
			List.Remove(idevice);
		}

        /// <summary>
        /// The indexer is read-only, so replacing an entry means calling Remove and then Insert.
        /// </summary>
        public virtual IDeviceNode this[int index]
        {
            get
            {
                return (IDeviceNode) List[ index];
            }
        }
	}
}
