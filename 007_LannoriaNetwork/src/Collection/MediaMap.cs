/*
 * Keeps Media nodes in the base class's dictionary keyed by each node's GUID, with typed add,
 * remove, clear, lookup and membership calls, and reports Guid and Media as the key and value
 * types through the KeyType and ValueType overrides.
 */
using System;
using Lannoria.Collection;
using Lannoria.Network.Node.Device.Media;

namespace Lannoria.Network.Collection
{
  /// <summary>
  /// A map of media objects to their GUIDs
  /// </summary>
  [Serializable]
  public class MediaMap : DictionaryEventBase
  {
    public void Add(Media node)
    {
      this.Dictionary.Add(node.GUID, node);
    }

    public void Remove(Guid key)
    {
      this.Dictionary.Remove(key);
    }

    public void Clear()
    {
      this.Dictionary.Clear();
    }

    public Media this[Guid key]
    {
      get { return (Media)this.Dictionary[key]; }
      set { this.Dictionary[key] = value; }
    }

    public bool Contains(Guid key)
    {
      return this.Dictionary.Contains(key);
    }

    public override Type KeyType
    {
      get { return typeof(Guid); }
    }

    public override Type ValueType
    {
      get { return typeof(Media); }
    }
  }
}
