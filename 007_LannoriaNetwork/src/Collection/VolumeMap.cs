/*
 * Keeps VolumeNode objects keyed by GUID on DictionaryEventBase rather than NodeDictionary, so it
 * supplies its own enumerator, which yields the stored volumes instead of key/value pairs. Both
 * Remove overloads swallow any exception, and RemoveByName builds on the volume overload.
 */
using System;
using System.Collections;

using Lannoria;
using Lannoria.Network.Node.Volume;

namespace Lannoria.Network.Collection
{
	using Exception = System.Exception;
	/// <summary>
	/// Summary description for VolumeMap.
	/// </summary>
	[Serializable]
	public class VolumeMap : Lannoria.Collection.DictionaryEventBase,IEnumerable
	{
		public Lannoria.Network.Node.Volume.VolumeNode this[Guid GUID] 
		{
			get 
			{
				return (Lannoria.Network.Node.Volume.VolumeNode)this.Dictionary[GUID];
			}
			set
			{
				this.Dictionary[GUID] = value;
			}
		}

		public void Add(VolumeNode volume) 
		{
			this.Dictionary.Add(volume.GUID, volume);
		}

		public void Add(VolumeMap volumes) 
		{
			// Copies each volume through Add, keyed by its GUID; should Add reject one, those
			// copied earlier remain.
			foreach (VolumeNode volume in volumes)
			{
				this.Add(volume);
			}
		}

		public void Remove(Guid GUID) 
		{
			// Any exception from the lookup or removal, for instance when nothing is stored under
			// GUID, is caught and ignored, so the call just does nothing.
			try 
			{
				Lannoria.Network.Node.Volume.VolumeNode volume = (Lannoria.Network.Node.Volume.VolumeNode)this.Dictionary[GUID];
				this.Dictionary.Remove(volume.GUID);
			}
			catch(Exception) { }
		}

		public void Remove(VolumeNode volume) 
		{
			// A null volume throws on volume.GUID, and that exception is swallowed too.
			try 
			{
				Lannoria.Network.Node.Volume.VolumeNode node = (Lannoria.Network.Node.Volume.VolumeNode)this.Dictionary[volume.GUID];
				this.Dictionary.Remove(volume.GUID);
			}
			catch(Exception) { }
		}

		public void RemoveByName(String name)
		{
			ArrayList matches = new ArrayList();
			// Matches are gathered first and removed in a second loop, so the dictionary is not
			// changed while its Values are enumerated; Equals here is case-sensitive.
			foreach(VolumeNode node in this)
			{
				if(node.Name.Equals(name))
					matches.Add(node);
			}

			foreach(VolumeNode node in matches)
				this.Remove(node);
		}

		public VolumeNode SelectFirstSingle() 
		{
			foreach(VolumeNode node in this)
				return node;

			return null;
		}

		public IEnumerator GetEnumerator() 
		{
			return this.Dictionary.Values.GetEnumerator();
		}
		public override System.Type KeyType { get { return typeof(System.Guid); } }
		public override System.Type ValueType { get { return typeof(Lannoria.Network.Node.Volume.VolumeNode); } }

		public bool Contains(Guid key)
		{
			return this.Dictionary.Contains(key);
		}

	}
}
