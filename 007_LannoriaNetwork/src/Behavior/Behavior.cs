/*
 * Per-time-step bandwidth behavior for network nodes. Behavior carries a display name, the owning
 * node and read/write overhead factors, and leaves Initialize and EvaluateBehavior(t) to
 * subclasses. ConnectedBehavior adds two leveling helpers that rescale the affinities of the data
 * paths on a node's connected connectors, either per connector against that connector's maximum
 * bandwidth or across all connectors against one device limit. PassthroughBehavior's
 * EvaluateBehavior forwards rates through each passthrough element, caps the active data paths on
 * each connector, then levels per connector and traces the resulting rates.
 */
#region Using Directives
using System;
using Lannoria.Diagnostics;

using Lannoria.Common.Quantity;
using Lannoria.Network.DataPath;
using Lannoria.Network.Connector;
using Lannoria.Network.Node;
using Lannoria.Network.Passthrough;
#endregion

namespace Lannoria.Network.Behavior
{
  using Exception = System.Exception;
  #region Abstract Behavior
  /// <summary>
  /// Defines behavior of a connected node at each unit time period.
  /// </summary>
  [Serializable]
  public abstract class Behavior
  {
    #region Constructor
    public Behavior(string name, Node.Node node)
    {
      this.name = name;
      this.node = node;
    }
    #endregion

    #region Abstract Methods
    /// <summary>
    /// Initializes the behavior for simulation execute
    /// </summary>
    abstract public void Initialize();
    
    /// <summary>
    /// Executes the provided behavior.
    /// </summary>
    /// <param name="t">DateTime</param>
    abstract public void EvaluateBehavior(DateTime t);
    #endregion

    #region Public Properties

    /// <summary>
    /// Behavior identifier for display
    /// </summary>
    public string Name
    {
      get
      {
        return this.name;
      }
      set
      {
        this.name = value;
      }
    }

    /// <summary>
    /// Node owner
    /// </summary>
    public Node.Node Node
    {
      get
      {
        return this.node;
      }
      set
      {
        this.node = value;
      }
    }

    /// <summary>
    /// Overhead read factor
    /// </summary>
    public double OverheadFactorRead
    {
      get
      {
        return this.overheadFactorRead;
      }
      set
      {
        this.overheadFactorRead = value;
      }
    }

    /// <summary>
    /// Overhead write factor
    /// </summary>
    public double OverheadFactorWrite
    {
      get
      {
        return this.overheadFactorWrite;
      }
      set
      {
        this.overheadFactorWrite = value;
      }
    }

    #endregion

    #region Data members
    private Node.Node node;
    private string name = String.Empty;
    /// <summary>
    /// Defaults for the read and write factors that PassthroughBehavior applies to each path's even
    /// share of a connector's maximum bandwidth.
    /// </summary>
    private double overheadFactorRead = 0.95;
    private double overheadFactorWrite = 0.90;
    #endregion

  }
  #endregion

  #region Abstract ConnectedBehavior
  /// <summary>
  /// Logical Behavior of connected node.
  /// </summary>
  [Serializable]
  public abstract class ConnectedBehavior : Behavior
  {
    #region Constructors
    public ConnectedBehavior(string name, ConnectedNode node) : base(name,node)
    {
    }
    #endregion
    
    #region Abstract Methods
    /// <summary>
    /// Initialize is overridden with no work, so concrete connected behaviors only have to supply
    /// EvaluateBehavior.
    /// </summary>
    public override void Initialize()
    {
    }
    #endregion

    #region Implementation worker methods

    /// <summary>
    /// Levels connector bandwidth to the ratio of connector bandwidth to the total bandwidth of the port(connector)
    /// </summary>
    protected void LevelConnectorBandwdith()
    { 
      // For each connector
      Connector.Connector[] connectors = this.Node.Connectors;
      foreach( Connector.Connector connector in connectors )
      {
        // Each connector is leveled on its own: the magnitudes of its data path affinities are
        // summed, then each nonzero affinity is set to BandwidthMax * affinity / total, so the
        // magnitudes add up to the connector maximum and signs are kept. Example: maximum 100 with
        // affinities 30 and -10 gives total 40 and new values 75 and -25.
        if ( connector.IsConnected )
        {
          double total_bandwidth = 0.0;

          // For each edge-dataflow
          foreach( ElementDataPath dataflow in connector.Edge.ElementDataPaths )
          {
            Lannoria.Common.Quantity.Affinity affinity = dataflow[connector].Affinity;
            total_bandwidth += Math.Abs(affinity.Normalized);
          }

          // For each edge-dataflow
          foreach( ElementDataPath dataflow in connector.Edge.ElementDataPaths )
          {
            Lannoria.Common.Quantity.Affinity affinity = dataflow[connector].Affinity;
            
            // Skipping zeros also keeps the division safe from a zero total: a total of zero means
            // every affinity on this connector is zero, so nothing gets divided.
            if ( affinity.Normalized != 0 )
              affinity.Normalized = connector.BandwidthMax.Normalized / total_bandwidth * affinity.Normalized;
          }
        } // if
      } // foreach
    }
    
    /// <summary>
    /// Checks and levels the bandwidth of the node to the over all device performance limit.
    /// </summary>
    protected void LevelDevicePerformanceBandwidth()
    {
      // A zero device limit is replaced with 1 Giga per second and a warning is traced, so the
      // leveling below has a nonzero limit to share.
      if (DeviceBandwidthMax.Normalized == 0)
      {
        this.DeviceBandwidthMax.Normalized = new Lannoria.Common.Quantity.Bandwidth(1.0,Lannoria.Common.Quantity.Multiplier.Giga,Lannoria.Common.Quantity.Multiplier.Second).Normalized;
        Trace.WriteLine(this.Node.Name + "'s behavior is not assigned with any performance info." + 
          "\n Using defalt value of " + this.DeviceBandwidthMax.ToString(), TraceLevel.Warning);
      }

      // For each connector
      Connector.Connector[] connectors = this.Node.Connectors;
      // The device limit is shared by the flows of all connectors, so the total is summed over
      // every connector before any flow is leveled.
      double total_bandwidth = 0.0;
      foreach( Connector.Connector connector in connectors )
      {
        if ( connector.IsConnected )
        {
          // For each edge-dataflow
          foreach( ElementDataPath dataflow in connector.Edge.ElementDataPaths )
          {
            Lannoria.Common.Quantity.Affinity affinity = dataflow[connector].Affinity;
            total_bandwidth += Math.Abs(affinity.Normalized);
          }
        }
      }
      foreach( Connector.Connector connector in connectors )
      {
        if ( connector.IsConnected )
        {
          // For each edge-dataflow
          foreach( ElementDataPath dataflow in connector.Edge.ElementDataPaths )
          {
            Lannoria.Common.Quantity.Affinity affinity = dataflow[connector].Affinity;
            
            // Every flow is scaled by limit / total, up as well as down. Example: limit 1000 with
            // flows 200 and 300 gives total 500 and new values 400 and 600.
            affinity.Normalized = this.DeviceBandwidthMax.Normalized / total_bandwidth * affinity.Normalized;

            // When no connector carries any affinity the total is zero and 0/0 yields NaN; that
            // case is stored as zero.
            if (Double.IsNaN(affinity.Normalized)) affinity.Normalized = 0;
          }
        } // if
      } // foreach
    }
    #endregion
    
    /// <summary>
    /// Traces the node name and, for each connected connector, the affinity of every data path on
    /// its edge.
    /// </summary>
    public void PrintSummary()
    {
      Trace.WriteLine("\t\t......................................................" );
      Trace.WriteLine("\t\tBehavior Connected ", TraceLevel.Info );
      Trace.WriteLine("\t\tNode : " + this.Node.Name,   TraceLevel.Info );
      
      Connector.Connector[] connectors = this.Node.Connectors;
      foreach( Connector.Connector connector in connectors )
      {
        if ( connector.IsConnected )
        {
          foreach( ElementDataPath dataflow in connector.Edge.ElementDataPaths )
          {
            Trace.WriteLine("\t\tAffinity : " + dataflow[connector].Affinity.ToString());
          }
        }
      }
      Trace.WriteLine("\t\t......................................................" );
    }
    
    #region Properties
    public new ConnectedNode Node
    {
      get
      {
        // Explicit cast: if the base node was set to something that is not a ConnectedNode,
        // reading this property throws InvalidCastException.
        return (ConnectedNode) base.Node;
      }
      set
      {
        base.Node = value;
      }
    }

    /// <summary>
    /// Bandwidth performance of a node
    /// </summary>
    public Bandwidth DeviceBandwidthMax
    {
      // No setter; the limit is changed through the returned object's Normalized value, as the
      // default assignment in LevelDevicePerformanceBandwidth does.
      get
      {
        return this.deviceBandwidthMax;
      }
    }

    internal bool EnableScaling
    {
      get
      {
        return this.enableScaling;
      }
      set
      {
        this.enableScaling = value;
      }
    }

    #endregion
    
    #region Data Members
    private Bandwidth deviceBandwidthMax = new Bandwidth();
    private bool enableScaling = true;
    #endregion

  }
  #endregion

  #region PassthroughBehavior
  /// <summary>
  /// Logical behavior of the passthrough node.
  /// </summary>
  [Serializable]
  public class PassthroughBehavior : ConnectedBehavior
  {
    public enum Mode
    {
      Random,
      Sequential
    }

    public PassthroughBehavior(string name, PassthroughNode node) : base(name, node)
    {
    }

    /// <summary>
    /// Evaluates the Passthrough behavior.
    /// </summary>
    /// <param name="t">DateTime</param>
    public override void EvaluateBehavior(DateTime t)
    {
      // Propagate bandwidth from External to Bus
      foreach( PassthroughElement pelem in this.Node.PassthorughElements  )
      {
        try
        {
          // Step 1: the incoming side's send rate becomes its receive rate, and the outgoing
          // side's send rate becomes that value times OverheadFactor; 100 in gives 95 out with the
          // default 0.95. A failure on one element is traced and the loop moves on to the next
          // element.
          Lannoria.Common.Quantity.Affinity eps = pelem.ExternalIncomingElement.SendRate;
          Lannoria.Common.Quantity.Affinity epr = pelem.ExternalOutgoingElement.SendRate;

          pelem.ExternalIncomingElement.ReceiveRate.Normalized = eps.Normalized;
          epr.Normalized = eps.Normalized * this.OverheadFactor;
        }
        catch (Exception exn)
        {
          Trace.WriteLine(exn.Message + "\n" + exn.StackTrace, TraceLevel.Error);
        }

      } // foreach

      // Level connected components
      Connector.Connector[] connectors = this.Node.Connectors;
      foreach( Connector.Connector connector in connectors )
      {
        if ( connector.IsConnected )
        {
          // Calculate the total bandwidth
          int num_datapath_read = 0;
          // Paths are counted by orientation relative to this connector; paths with any other
          // orientation count toward neither direction.
          int num_datapath_write = 0;
          foreach( ElementDataPath ei in connector.Edge.ElementDataPaths )
          {
            switch( ei.Orientation(connector) )
            {
              case EnumOrientation.Incoming:
                num_datapath_read++;
                break;
              case EnumOrientation.Outgoing:
                num_datapath_write++;
                break;
              default:
                break;
            } // switch
          }

          // Each direction gets an even share of the connector maximum, reduced by its overhead
          // factor. Example: maximum 100 with two incoming paths gives 100 / 2 * 0.95 = 47.5.
          double incoming_bandwidth = connector.BandwidthMax.Normalized / num_datapath_read * this.OverheadFactorRead;
          double outgoing_bandwidth = connector.BandwidthMax.Normalized / num_datapath_write * this.OverheadFactorWrite;
          // A direction with no paths divides by zero; the resulting infinity is reset to 0, which
          // caps nothing because no path of that direction exists on this connector.
          if (Double.IsInfinity(incoming_bandwidth)) incoming_bandwidth = 0d;
          if (Double.IsInfinity(outgoing_bandwidth)) outgoing_bandwidth = 0d;
          
          foreach( ElementDataPath ep in connector.Edge.ElementDataPaths )
          {
            // Only active paths are capped, and rates are only lowered, at four times the per-path
            // share; in the example above an incoming receive rate above 190 drops to 190.
            if ( ep.IsActive )
            {
              switch( ep.Orientation(connector) )
              {
                case EnumOrientation.Outgoing:
                  ep.SendRate.Normalized = Math.Min(ep.SendRate.Normalized, outgoing_bandwidth*4 );
                  continue;
                case EnumOrientation.Incoming:
                  ep.ReceiveRate.Normalized = Math.Min(ep.ReceiveRate.Normalized, incoming_bandwidth*4 );
                  continue;
                default:
                  continue;
              }
            }
          }
        } // if connected
      } // foreach

      // Level bandwidth at each connector
      try
      {
      // Per-connector leveling runs after the caps; an exception there is traced and the trace
      // output below still runs.
      this.LevelConnectorBandwdith();
      }
      catch (Exception exn)
      {
        Trace.WriteLine(exn.Message + "\n" + exn.StackTrace, TraceLevel.Error);
      }

      // Perform output
      foreach( PassthroughElement pelem in this.Node.PassthorughElements  )
      {
        try
        {
        Lannoria.Common.Quantity.Affinity eps = pelem.ExternalIncomingElement.SendRate;
        Lannoria.Common.Quantity.Affinity epr = pelem.ExternalOutgoingElement.SendRate;
        Trace.WriteLine(this.Name + "[" + this.GetType().Name + "]", TraceLevel.Info);
        Trace.WriteLine("\t\t" + this.Node.Name+ "[" + this.Node.GetType().Name + "]", TraceLevel.Info );
        Trace.WriteLine("\t\tIncoming Send Rate\t\t= " + eps.ToString(), TraceLevel.Info );
        Trace.WriteLine("\t\tIncoming Receive Rate\t= " + eps.ToString(), TraceLevel.Info );
        Trace.WriteLine("\t\tOutgoing Send Rate\t\t= " + epr.ToString(), TraceLevel.Info );

        }
        catch (Exception exn)
        {
          Trace.WriteLine(exn.Message, TraceLevel.Error );
          Trace.WriteLine(exn.StackTrace, TraceLevel.Error );
        }
      }
    } // EvaluateBehavior

    #region Properties
    /// <summary>
    /// Overloads the Node property.
    /// </summary>
    public new PassthroughNode Node
    {
      get
      {
        // The as cast yields null instead of throwing when the base node is not a PassthroughNode.
        return base.Node as PassthroughNode;
      }
      set
      {
        base.Node = value;
      }
    }

    /// <summary>
    /// Forwarding factor used in step 1 of EvaluateBehavior, separate from the read/write factors
    /// used for the connector caps.
    /// </summary>
    public double OverheadFactor
    {
      get
      {
        return this.overheadFactor;
      }
      set
      {
        this.overheadFactor = value;
      }
    }
    #endregion

    #region Data Members
    private double overheadFactor = 0.95;
    #endregion
  }
  #endregion
}
