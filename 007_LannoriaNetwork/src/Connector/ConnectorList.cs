/*
 * Stores Connector objects in the list inherited from CollectionEventBase and adds typed add,
 * insert, lookup and removal on top of it. Its filtering indexers each walk the whole list in
 * order, copy matches into a temporary ConnectorList and return that list's ToArray. The result is
 * therefore a new array in insertion order, and it is empty when nothing matches. Filters compare
 * Family, SubFamily, Type, Gender or State by plain equality.
 */
namespace Lannoria.Network.Connector
{   
  using System;
  using System.Xml.Serialization;

  using Lannoria.Collection;
  using Lannoria.Network.Connector.Family;

  [Serializable]
  public class ConnectorList : CollectionEventBase
	{
		public ConnectorList()
		{
    }

    /// <summary>
    /// Appends the array's elements in array order through the array overload of Add.
    /// </summary>
    public ConnectorList(Connector[] connectors)
    {
      this.Add(connectors);
    }

    public void Add(Connector connector)
    {
      this.List.Add(connector);
    }

    /// <summary>
    /// Appends every connector of the other list in its enumeration order; Add never checks
    /// membership, so duplicates are kept.
    /// </summary>
    public void Add(ConnectorList connectors)
    {
      foreach (Connector connector in connectors)
      {
        this.List.Add(connector);
      }
    }

    public void Add(Connector[] connectors)
    {
      foreach (Connector connector in connectors)
      {
        this.List.Add(connector);
      }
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

    /// <summary>
    /// Casts the stored object back to Connector. The indexer has no setter, so replacing an entry
    /// means Remove followed by Insert.
    /// </summary>
    public virtual Connector this[Int32 index]
    {
      get
      {
        return (Connector)this.List[index];
      }
    }

    /// <summary>
    /// Example: for a list of [USB male, IDE female, USB female], asking for the USB family returns
    /// [USB male, USB female].
    /// </summary>
    public Connector[] this[EnumConnectorFamily ctrFamily]
    {
      get
      {
        ConnectorList ports = new ConnectorList();
        foreach (Connector port in List)
        {
          if (port.Family == ctrFamily)
          {
            ports.Add(port);
          }
        }
        return ports.ToArray();
      }
    }

    /// <summary>
    /// Both the family and the gender must match; in the example above, USB with Female returns
    /// only the third connector.
    /// </summary>
    public Connector[] this[EnumConnectorFamily ctrFamily, EnumGender gender]
    {
      get
      {
        ConnectorList ports = new ConnectorList();
        foreach (Connector port in List)
        {
          if (port.Family == ctrFamily && port.Gender == gender)
          {
            ports.Add(port);
          }
        }
        return ports.ToArray();
      }
    }

    public Connector[] this[EnumConnectorSubFamily ctrSubFamily]
    {
      get
      {
        ConnectorList ports = new ConnectorList();
        foreach (Connector port in List)
        {
          if (port.SubFamily == ctrSubFamily)
          {
            ports.Add(port);
          }
        }
        return ports.ToArray();
      }
    }

    /// <summary>
    /// Same as the family-and-gender filter, but it keys on SubFamily, which is finer than Family.
    /// </summary>
    public Connector[] this[EnumConnectorSubFamily ctrSubFamily, EnumGender gender]
    {
      get
      {
        ConnectorList ports = new ConnectorList();
        foreach (Connector port in List)
        {
          if (port.SubFamily == ctrSubFamily && port.Gender == gender)
          {
            ports.Add(port);
          }
        }
        return ports.ToArray();
      }
    }

    public Connector[] this[EnumPhysicalConnector ctrType]
    {
      get
      {
        ConnectorList ports = new ConnectorList();
        foreach (Connector port in List)
        {
          if (port.Type == ctrType)
          {
            ports.Add(port);
          }
        }
        return ports.ToArray();
      }
    }

    public Connector[] this[EnumPhysicalConnector ctrType, EnumGender gender]
    {
      get
      {
        ConnectorList ports = new ConnectorList();
        foreach (Connector port in List)
        {
          if (port.Type == ctrType && port.Gender == gender)
          {
            ports.Add(port);
          }
        }
        return ports.ToArray();
      }
    }

    /// <summary>
    /// Selects connectors by their current State rather than by any fixed physical property.
    /// </summary>
    public Connector[] this[EnumState state]
    {
      get
      {
        ConnectorList ports = new ConnectorList();
        foreach (Connector port in List)
        {
          if (port.State == state)
          {
            ports.Add(port);
          }
        }
        return ports.ToArray();
      }
    }

    /// <summary>
    /// Sizes the array from Count, then fills it by enumerating this collection, so the order
    /// matches the list and an empty list gives a zero-length array.
    /// </summary>
    public Connector[] ToArray()
    {
      Connector[] connectorArray = new Connector[this.Count];

      int i = 0;
      foreach (Connector port in this)
      {
        connectorArray[i++] = port;
      }
      return connectorArray;
    }
	}
}
