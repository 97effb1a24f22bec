/*
 * Splits each connected connector's maximum bandwidth among the data paths on its edge, setting
 * send rates on active outgoing paths and capping receive rates on active incoming ones. It then
 * runs two leveling passes and writes a verbose trace for every active path. All the logic sits in
 * the abstract SinglePointBehavior; the two concrete classes only forward their constructor
 * arguments. Exceptions from leveling or tracing are logged at Error level and not rethrown.
 */
using System;
using Lannoria.Network.Connector;
using Lannoria.Network.Node;
using Lannoria.Diagnostics;
using Lannoria.Network.DataPath;
using System.Xml.Serialization;

namespace Lannoria.Network.Behavior
{
	/// <summary>
	/// Interleave/Pre-emptive mode of data transmission.
	/// </summary>
	[System.Serializable]
	public abstract class SinglePointBehavior : ConnectedBehavior
	{
		public enum Mode
		{
			/// <summary>
			/// Random data generation approach
			/// </summary>
			Random,

			/// <summary>
			/// Sequential data generation approach.
			/// Will follow the simulation time, from startSim to endSim.
			/// </summary>
			Sequential
		};

		#region Constructor
		public SinglePointBehavior(string name, ConnectedNode node)
			: base(name, node)
		{
		}
		#endregion

		#region GUI Properties
		/// <summary>
		/// Reads and writes straight through to the base Node, so both names share the same stored
		/// node.
		/// </summary>
		public ConnectedNode Node
		{
			get { return base.Node; }
			set { base.Node = value; }
		}
		#endregion

		#region EvaluateBehavior
		public override void EvaluateBehavior(DateTime t)
		{
			#region Original Algorithm for Evenly Distributing Edge BW w/ CPU Usage
			Connector.Connector[] conns = Node.Connectors;
			foreach (Connector.Connector conn in conns)
			{
                if (conn.IsConnected)
                {
                    // Inactive paths are counted too, so they still take a share of the bandwidth
                    // even though only active paths receive a rate below.
                    int incCount = 0;
                    int outCount = 0;
                    foreach (ElementDataPath edp in conn.Edge.ElementDataPaths)
                    {
                        switch (edp.Orientation(conn))
                        {
                            case EnumOrientation.Incoming: incCount++; break;
                            case EnumOrientation.Outgoing: outCount++; break;
                        }
                    }

                    // Example: with Normalized 100, four incoming paths and OverheadFactorRead
                    // 1.2, each incoming share is 100 / 4 * 1.2 = 30. A zero count divides by zero
                    // without throwing, which the checks below handle.
                    double inValue = conn.BandwidthMax.Normalized / incCount * OverheadFactorRead;
                    double outValue = conn.BandwidthMax.Normalized / outCount * OverheadFactorWrite;

                    if (double.IsInfinity(inValue))
                        inValue = 0; //a path count of 0 yields infinity
                    if (double.IsInfinity(outValue))
                        outValue = 0; 

                    //note: this equation below only holds for SDD & HDD, numbers not verified
                    //  for flash, need more study.  assumes that every time a HDD reads (writes)
                    //  there are 4 network (write (read)) commands transfered.  So assume that
                    //  any storage media reads or writes will result in 4x network traffic send
                    //  or receive rates respectively
                    foreach (ElementDataPath edp in conn.Edge.ElementDataPaths)
                    {
                        // Inactive paths are skipped, so they keep whatever rates they already
                        // had.
                        if (edp.IsActive)
                        {
                            switch (edp.Orientation(conn))
                            {
                                case EnumOrientation.Outgoing:
                                    {
                                        edp.SendRate.Normalized = outValue;
                                        break;
                                    }
                                case EnumOrientation.Incoming:
                                    {
                                        // The receive rate is the smaller of the path's stored
                                        // send rate scaled by read overhead and four times the
                                        // incoming share. Example: SendRate 10, factor 1.2 and
                                        // inValue 30 give min(12, 120) = 12. SendRate is whatever
                                        // the path holds at this moment, which may have been set
                                        // for this path earlier in the same connector loop.
                                        edp.ReceiveRate.Normalized = System.Math.Min(edp.SendRate.Normalized * OverheadFactorRead, inValue * 4);
                                        break;
                                    }
                            }
                        }
                    }
                }
			}
			#endregion
			#region New Algorithm - Balanced Down Overflow

			// The leveling passes run only after the even split above has set the rates. A failure
			// is traced and swallowed, so the trace loop below still runs.
			try
			{
				LevelConnectorBandwdith();
				LevelDevicePerformanceBandwidth();
			}
			catch (System.Exception x)
			{
				Trace.WriteLine(x.Message + "\n" + x.StackTrace, TraceLevel.Error);
			}
			#endregion

			// This pass only writes trace output and changes no rates.
			foreach (Connector.Connector conn in conns)
			{
                if (conn.IsConnected)
                {
                    foreach (ElementDataPath edp in conn.Edge.ElementDataPaths)
                    {
                        if (edp.IsActive)
                        {
                            // Each path has its own try block, so an error while formatting one
                            // path's endpoints does not stop tracing for the other paths.
                            try
                            {
                                Trace.WriteLine(Name + "[" + GetType().Name + "]", TraceLevel.Verbose);
                                Trace.WriteLine("\t\t" + Node.Name + "[" + Node.GetType().Name + "]", TraceLevel.Verbose);
                                Trace.WriteLine("\t\tConnector Max Bandwidth : " + conn.BandwidthMax.ToString(), TraceLevel.Verbose);
                                Trace.WriteLine("\t\tElementOne = " + edp.EndPointOne.ToString(), TraceLevel.Verbose);
                                Trace.WriteLine("\t\tElementTwo = " + edp.EndPointTwo.ToString(), TraceLevel.Verbose);
                            }
                            catch (System.Exception x)
                            {
                                Trace.WriteLine(x.Message, TraceLevel.Error);
                                Trace.WriteLine(x.StackTrace, TraceLevel.Error);
                            }
                        }
                    }
                }
			}
		}
		#endregion
	}
    #region Interleave Behavior
    /// <summary>
    /// Adds no behavior of its own and inherits EvaluateBehavior unchanged.
    /// </summary>
    [System.Serializable]
    public class InterLeaveBehavior : SinglePointBehavior
    {
        #region Constructor
        public InterLeaveBehavior(string name, ConnectedNode node)
            : base(name, node)
        {
        }
        #endregion
    }
    #endregion

    #region Pre-Emptive Behavior
    /// <summary>
    /// Like InterLeaveBehavior, it differs from the base class only in its type.
    /// </summary>
    [System.Serializable]
    public class PreEmptiveBehavior : SinglePointBehavior
    {
        #region Constructor
        public PreEmptiveBehavior(string name, ConnectedNode node)
            : base(name, node)
        {
        }
        #endregion
    }
    #endregion
}
