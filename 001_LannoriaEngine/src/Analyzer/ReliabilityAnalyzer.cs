/*
 * Estimates the mean time between failures of the backup system from the storage devices along
 * each job path. Each path callback sums the annual failure rates of the actual storage devices on
 * its source and target data paths, converts the sum to MTBF hours, and adds that to a running
 * total while counting the path. SystemReliability divides the total by the count when read.
 * OnReset clears the total, the count and the result, and Update copies the averaged figures into
 * the summary.
 */
using Lannoria.Common.Quantity.Complex;
using Lannoria.Diagnostics;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network;
using Lannoria.Network.DataPath;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Parser;
using Lannoria.Network.Collection;
using Lannoria.Common.Quantity;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Summary description for ReliabilityAnalyzer.
	/// </summary>
	public class ReliabilityAnalyzer : ISVNodeParser, IAnalyzer
	{
		/// <summary>
		/// Number of paths whose combined failure rate was usable. It is the divisor for the
		/// average.
		/// </summary>
		private int Count = 0;
		/// <summary>
		/// Running sum of the MTBF values of all counted paths, in normalized units.
		/// </summary>
		private Reliability SumReliability = new Reliability();
		private Reliability systemReliability = new Reliability();

		#region Overridden Method

        protected override void OnPath(Lannoria.Network.Node.Application.ISV.Path path)
		{
            double startPartAFR = 0;
            double endParteAFR = 0;
            double combinedAFR = 0;
            double systemMTBF = 0;

            startPartAFR = CalculateAFR(path.FromDataPath);
            endParteAFR = CalculateAFR(path.ToDataPath);

            combinedAFR = startPartAFR + endParteAFR;
            // A zero, NaN or infinite rate gives no finite MTBF, so such a path is left out of
            // both the sum and the count.
            if (!(double.IsNaN(combinedAFR) || double.IsInfinity(combinedAFR) || combinedAFR == 0))
            {
                // 8760 is the number of hours in a year. A combined rate of 0.4 failures per year
                // gives 8760 / 0.4 = 21900 hours.
                systemMTBF = (8760 / combinedAFR);
                SumReliability.MTBF.Normalized += systemMTBF;
                string s1 = SystemReliability.MTBF.ToString();
                Count++;
            }
		}

		#endregion

        /// <summary>
        /// Adds the start node's rate, then the rate of each next node the enumerator steps to.
        /// </summary>
        private double CalculateAFR(DataPath datapath)
        {
            double systemAFR = 0;

            systemAFR += GetAFR(datapath.Start);
            
            Lannoria.Network.DataPath.Enumerator enumerator = datapath.GetDataPathEnumerator();
            while (enumerator.MoveNext())
            {
                Lannoria.Network.DataPath.ElementDataPath current = enumerator.CurrentElement;
                Lannoria.Network.Node.Node next = enumerator.NextNode;

                systemAFR += GetAFR(next);
            }

            return systemAFR;
        }

        private double GetAFR(Lannoria.Network.Node.Node n)
        {
            double annualFailureRate = 0;
            double tempValue = 0;
            try
            {
                // A node that is not an actual storage device makes GetReliability throw, and the
                // catch turns that into a rate of 0. NaN, infinite and zero values also become 0.
                tempValue = GetReliability(n).MTBF.AFR;
                if (!(double.IsNaN(tempValue) || double.IsInfinity(tempValue) || tempValue == 0))
                {
                    annualFailureRate = tempValue;
                }
            }
            catch (QuantityException)
            {
                annualFailureRate = 0;
            }

            return annualFailureRate;
        }

        /// <summary>
        /// Only actual storage nodes carry a reliability, taken from their device definition.
        /// </summary>
        private Reliability GetReliability(Lannoria.Network.Node.Node n)
        {
            if (n is StorageNode && ((IDeviceNode)n).IsActualDevice)
            {
                StorageNode node = (StorageNode)n;
                StorageDevice device = (StorageDevice)((IDeviceNode)node).DeviceDefinition;

                return device.Reliability;
            }

            throw new QuantityException("Reliability not found");
        }

		/// <summary>
		/// Update the SummaryNetwork reference.
		/// </summary>
		/// <param name="summary">SummaryNetwork reference</param>
		public void Update(SummaryNetwork summary)
		{
			// Reading SystemReliability recomputes the average first. MSBF and MTTR are never set
			// in this class, so they pass on whatever a new Reliability holds.
			summary.Reliability.MTBF.Normalized = SystemReliability.MTBF.Normalized;
			summary.Reliability.MSBF.Normalized = SystemReliability.MSBF.Normalized;
			summary.Reliability.MTTR.Normalized = SystemReliability.MTTR.Normalized;
		}

		protected override void OnReset()
		{
				Count = 0;
				SumReliability = new Reliability();
				systemReliability = new Reliability();
		}

		protected override void OnPrint()
		{
            // Going through the property prints the averaged MTBF, not the raw sum.
            Trace.WriteLine("System Reliability : " + SystemReliability.MTBF.ToString(), TraceLevel.Verbose);
		}

        #region Properties

        public Reliability SystemReliability
        {
            get
            {
                // Average MTBF over counted paths, recomputed on every read; for example sums of
                // 20000 and 40000 hours over 2 paths give 30000. With no counted path it stays 0.
                if (Count > 0)
                    systemReliability.MTBF.Normalized = SumReliability.MTBF.Normalized / Count;
                return systemReliability;
            }
        }

        #endregion
	}
}
