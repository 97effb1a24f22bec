/*
 * Holds Connector objects in the CollectionEventBase list with typed Add, Insert, IndexOf, Remove
 * and a read-only index lookup. Unlike ConnectorList, it has no bulk adds and no filtering
 * indexers.
 */
namespace Lannoria.Network.Connector
{         
  using System;
  using System.Xml.Serialization;

  using Lannoria.Collection;


  [Serializable]
  public class ConnectorMap : CollectionEventBase
	{
		public ConnectorMap()
		{
		}

    public void Add(Connector connector)
    {
      this.List.Add(connector);
    }

    public void Insert(Int32 index, Connector connector)
    {
      this.List.Insert(index, connector);
    }

    public Int32 IndexOf(Connector connector)
    {
      return this.List.IndexOf(connector);
    }

    public void Remove(Connector connector)
    {
      this.List.Remove(connector);
    }

    public virtual Connector this[Int32 index]
    {
      get
      {
        return (Connector)this.List[index];
      }
    }
	}
}
