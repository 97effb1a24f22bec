/*
 * Keeps Protocol objects in the CollectionEventBase list and provides typed editing and a
 * membership test. Equals compares two maps by count and membership rather than by position.
 */
namespace Lannoria.Network.Connector
{
  using System;
  using System.Xml.Serialization;

	using Lannoria.Collection;

  [Serializable]
  public class ProtocolMap : CollectionEventBase
	{
    public ProtocolMap()
		{
    }

    public void Add(Protocol protocol)
    {
      this.List.Add(protocol);
    }

    /// <summary>
    /// Wraps the name in a new Protocol whose port stays 0.
    /// </summary>
    public void Add(EnumProtocol name)
    {
      this.List.Add(new Protocol(name));
    }


    public void Insert(Int32 index, Protocol value)
    {
      this.List.Insert(index, value);
    }

    public Int32 IndexOf(Protocol value)
    {
      return this.List.IndexOf(value);
    }

    /// <summary>
    /// Reports membership by whether the list's IndexOf finds the protocol at index 0 or above.
    /// </summary>
    public virtual bool Exist(Protocol protocol)
    {
      if (this.List.IndexOf(protocol) < 0)
        return false;
      else
        return true;
    }

    public void Remove(Protocol value)
    {
      this.List.Remove(value);
    }

    public virtual Protocol this[Int32 index]
    {
      get
      {
        return (Protocol)this.List[index];
      }
    }


    /// <summary>
    /// Maps are equal when they have the same runtime type and count and each protocol here Exists
    /// in the other. Order is ignored, so maps holding [A, B] and [B, A] compare equal.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (obj.GetType() != this.GetType())
      {
        return false;
      }

      ProtocolMap protocols = (ProtocolMap)obj;

      if (protocols.Count != this.Count)
      {
        return false;
      }

      foreach (Protocol protocol in this)
      {
        if (protocols.Exist(protocol) == false)
        {
          return false;
        }
      }

      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }    
	}
}
