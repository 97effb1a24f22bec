/*
 * Serializable record of how a bandwidth was used over a window that starts at StartTime and lasts
 * TimeSpan. The bandwidth is fixed at construction, while the percentage rates and durations are
 * plain floats stored without checks. EndTime and DataTransferSize are computed from the stored
 * fields on each read, and Equals looks only at bandwidth, span and start time.
 */
using System;
using Lannoria.Diagnostics;


namespace Lannoria.Common.Quantity.Complex {

	[Serializable]
	public class Utilization {
		#region Fields

		private Bandwidth bandwidth;
		private TimeSpan timeSpan;
		/// <summary>
		/// The constructor does not set this, so it stays at the DateTime default until StartTime
		/// is assigned.
		/// </summary>
		private DateTime startTime;
		private float peakPercentageRate;
		private float peakDuration;
		private float averagePercentageRate;
		private float averageDuration;

		#endregion Fields

		public Utilization(Bandwidth bandwidth, TimeSpan timeSpan) {
			this.bandwidth = bandwidth;
			this.timeSpan = timeSpan;
		}

		#region Properties

		public Bandwidth Bandwidth
		{
			get { return bandwidth; }
		}


		public System.TimeSpan TimeSpan {
			get 
			{
				return timeSpan;
			}
			set {
				timeSpan = value;
			}
		}


		public System.DateTime StartTime {
			get {
				return startTime;
			}
			set {
				startTime = value;
			}
		}


		public System.DateTime EndTime {
			get {
				// Computed on each read: a start of 10:00 with a span of 90 minutes gives 11:30.
				return startTime.Add(timeSpan);
			}
		}


		/// <summary>
		/// % value 
		/// </summary>
		public float AverageRate {
			get {
				return averagePercentageRate;
			}
			set {
				averagePercentageRate = value;
			}
		}


		public float AverageDuration {
			get {
				return averageDuration;
			}
			set {
				averageDuration = value;
			}
		}


		/// <summary>
		/// % value 
		/// </summary>
		public float PeakRate {
			get {
				return peakPercentageRate;
			}
			set {
				peakPercentageRate = value;
			}
		}


		public float PeakDuration {
			get {
				return peakDuration;
			}
			set {
				peakDuration = value;
			}
		}


		public Data DataTransferSize {
			get {
				// TimeSpan.TotalSeconds covers the whole span, so 1 min 30 s
				// counts as 90. The result keeps the bandwidth's data multiplier.
				float val = (float)timeSpan.TotalSeconds * (float)Bandwidth.Value;
				// A 90-second span and a Bandwidth Value of 4000 with data multiplier Mega give
				// Data of 360000 in Mega; the product is computed in float.
				return new Data(val,Bandwidth.Data.Multiplier);
			}
		}

		#endregion Properties

		#region Overrides
		public override bool Equals(object obj) {
			if (obj.GetType().Equals(base.GetType())) {
				Utilization utilization = (Utilization)obj;
				// Rates and durations are not compared, so two windows that differ only in those
				// count as equal.
				if ( !(utilization.Bandwidth == this.Bandwidth) ||
					utilization.timeSpan != this.timeSpan ||
					utilization.startTime != this.startTime ) {
					return false;
				}
				return true;
			}
			return false;
		}

		public override int GetHashCode () {
			return base.GetHashCode();
		}

		public void Print()  {
			Trace.WriteLine("Class Utilization" + string.Empty );
			this.Bandwidth.Print();
			Trace.WriteLine("Time span" + timeSpan.ToString() );
			Trace.WriteLine("Start time" + startTime.ToLongTimeString() );
			Trace.WriteLine("Peak Percentage Rate" + peakPercentageRate.ToString());
			Trace.WriteLine("Peak duration" + peakDuration);
			Trace.WriteLine("Average Percentage Rate" + averagePercentageRate);
			Trace.WriteLine("Average duration" + averageDuration);
		}
		#endregion Overrides
	}
}
