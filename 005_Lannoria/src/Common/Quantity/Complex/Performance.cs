/*
 * Serializable bundle of device performance figures: two bandwidths, a utilization window,
 * compression and efficiency ratios, two angular speeds, a mean access time and three uint times.
 * Every nested quantity starts at zero, so a fresh instance needs no null checks and two fresh
 * instances compare equal. Properties without setters hand out the stored object, so callers
 * change it in place. Print writes the two ratios and then calls Print on five of the nested
 * objects.
 */
using System;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Quantity.Complex {
	[Serializable]
	public class Performance {
		/// <summary>
		/// Both bandwidths start at zero so that Equals and Print can use them right away.
		/// </summary>
		private Bandwidth deviceBandwidthMax = new Bandwidth( 0 );
		private Bandwidth throughput = new Bandwidth( 0 );
		/// <summary>
		/// Starts with a zero bandwidth and a zero time span; its start time stays at the DateTime
		/// default.
		/// </summary>
		private Utilization utilization = new Utilization(new Bandwidth(0),new TimeSpan(0,0,0));
		/// <summary>
		/// Both ratios start at 1 rather than 0, and Equals compares them as exact floats.
		/// </summary>
		private float compressionRatio = 1;
		private float efficiencyRatio = 1;
		private Angular angularVelocity = new Angular(0,Angular.Unit.RotationPerSecond);
		private Time meanAccessTime = new Time(0);

		private uint swapTime;
		private uint inventoryTime;
		private uint passthroughTime;

		private Angular rotationSpeed = new Angular(0,Angular.Unit.RotationPerSecond);
		
		public Bandwidth DeviceBandwidthMax {
			get {
				return deviceBandwidthMax;
			}
		}

		public Bandwidth Throughput {
			get {
				return throughput;
			}
		}

		/// <summary>
		/// With no setter, the returned Utilization is the stored instance, so edits made through
		/// it change this object.
		/// </summary>
		public Utilization Utilization_ {
			get {
				return utilization;
			}
		}

		public float CompressionRatio {
			get {
				return compressionRatio;
			}
			set {
				compressionRatio = value;
			}
		}

		public float EfficiencyRatio {
			get {
				return efficiencyRatio;
			}
			set {
				efficiencyRatio = value;
			}
		}

		/// <summary>
		/// Same as Utilization_: the stored Angular is returned, so callers change its value or
		/// unit in place.
		/// </summary>
		public Angular AngularVelocity_ {
			get {
				return angularVelocity;
			}
		}

		public Time MeanAccessTime {
			get {
				return meanAccessTime;
			}
			set {
				meanAccessTime = value;
			}
		}

		public uint SwapTime {
			get {
				return swapTime;
			}
			set {
				swapTime = value;
			}
		}

		public uint InventoryTime {
			get {
				return inventoryTime;
			}
			set {
				inventoryTime = value;
			}
		}

		public uint PassthroughTime {
			get {
				return passthroughTime;
			}
			set {
				passthroughTime = value;
			}
		}

		public Angular RotationSpeed {
			get {
				return rotationSpeed;
			}
			set {
				rotationSpeed = value;
			}
		}

		public override bool Equals(object obj) {
			// base.GetType() gives the runtime type, so only instances of the exact same class can
			// be equal.
			if (obj.GetType().Equals(base.GetType())) {
				Performance performance = (Performance)obj;
				// Bandwidth and Time use ==, Utilization and Angular their Equals, with only the
				// fields from this list being compared. Swap, inventory, passthrough and rotation
				// speed are left out.
				if ( !(performance.deviceBandwidthMax == this.deviceBandwidthMax) ||
					!(performance.throughput == this.throughput) ||
					!performance.utilization.Equals(this.utilization) ||
					performance.compressionRatio!=this.compressionRatio ||
					performance.efficiencyRatio!=this.efficiencyRatio ||
					!performance.angularVelocity.Equals(this.angularVelocity) ||
					!(performance.meanAccessTime == this.meanAccessTime)) 
				{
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
			Trace.WriteLine("Class Performance" + string.Empty );
			Trace.WriteLine("Compression Ratio" + compressionRatio );
			Trace.WriteLine("Efficiency Ratio" + efficiencyRatio );
			deviceBandwidthMax.Print();
			throughput.Print();
			utilization.Print();
			angularVelocity.Print();
			rotationSpeed.Print();
		}
	}
}
