/*
 * Nodes are grouped into one sub-dictionary per node type, each keyed by node GUID; the base
 * indexer this[Type] picks the sub-dictionary from the node's runtime type, and Nodes flattens all
 * groups into one array.
 */
#region Using Directives
using System;
using System.Collections;

using Lannoria.Common;
#endregion

namespace Lannoria.Network.Collection.Composite
{
  using Exception = System.Exception;
  #region NodeCompositeCollection
  [Serializable]
  public class NodeCompositeDictionary : Lannoria.Collection.CompositeDictionaryBase
  {
    protected void Add(Node.Node n)
    {
      try
      {
        // Any exception from the type lookup or the add is replaced by one naming the node's type,
        // so the original message is not kept.
        this[n.GetType()].DictionaryEntries.Add(n.GUID,n);
      }
      catch (Exception)
      {
        throw new Exception("Attempt to add unknown type of device ["+n.GetType().Name+"]. Cannot accept !");
      }
    }

    public void Remove(Node.Node n)
    {
      this[n.GetType()].DictionaryEntries.Remove(n.GUID);
    }

    protected bool Contains(Node.Node n)
    {
      return this[n.GetType()].DictionaryEntries.Contains(n.GUID);
    }

    protected Node.Node this[Node.Node n]
    {
      get
      {
        return (Node.Node) this[n.GetType()].DictionaryEntries[n.GUID];
      }
      set
      {
        this[n.GetType()].DictionaryEntries[n.GUID] = value;
      }
    }

    public Node.Node[] Nodes
    {
      get
      {
        // get number of total nodes
        int count = 0;
        // Two passes: every group's entries are counted first so the array is sized exactly, then
        // copied in group order.
        foreach( DictionaryEntry de in this.Dictionary )
        {
          Lannoria.Collection.DictionaryEventBase cc = (Lannoria.Collection.DictionaryEventBase) de.Value;
          count += cc.Count;
        }

        // assemble nodes
        Node.Node[] nodes = new Node.Node[count];
        {
          int j=0;
          foreach( DictionaryEntry de in this.Dictionary )
          {
            Lannoria.Collection.DictionaryEventBase cc = (Lannoria.Collection.DictionaryEventBase) de.Value;
            foreach( Node.Node n in cc ) nodes[j++] = n;
          }
        }

        return nodes;
      } // get

    } // Nodes

    public System.Collections.IEnumerator GetEnumerator( )
    {
        // Each enumeration runs over a freshly built array, so later changes to the dictionary
        // don't affect it.
        return this.Nodes.GetEnumerator();
    }

    override public Type KeyType 
    { 
      get
      {
        return typeof(Node.Node); 
      }
    }

    override public Type ValueType 
    { 
      get
      {
        return typeof(Node.Node); 
      }
    }
  }
  #endregion

}
