/*
 * Serializable, named set of backup ratios with these defaults: full 1.0, differential 0.2,
 * incremental 0.1, partial 0.15 and compression 0.65. BackupPolicy creates one under the default
 * name, and AssumptionsMap keys each set by Name.
 */
using System;

namespace Lannoria.Common.Policy.Backup.Assumptions {
	/// <summary>
	/// Assumption for the Backup domain
	/// </summary>
	[Serializable]
	public class Assumptions {

		public Assumptions() {		
		}

		public Assumptions(string name) {
			this.name = name;
		}

		public string Name {
			get { return name;}
			set { name = value;}
		}
		
		/// <summary>
		/// The ratio setters accept any double and check no range.
		/// </summary>
		public double FullRatio {
			get { return fullRatio;}
			set { fullRatio = value; }
		}

		public double DifferentialRatio {
			get { return differentialRatio;}
			set { differentialRatio = value;}
		}
		
		public double IncrementalRatio {
			get { return incrementalRatio;}
			set { incrementalRatio = value;}
		}

		public double PartialRatio {
			get { return partialRatio;}
			set { partialRatio = value;}
		}

		public double CompressionRatio {
			get { return compressionRatio;}
			set { compressionRatio = value;}
		}

		
		#region Private members
		/// <summary>
		/// Set here so that both constructors start from the same defaults.
		/// </summary>
		private string name = string.Empty;
		private double fullRatio = 1.0;
		private double differentialRatio = 0.2;
		private double incrementalRatio = 0.1;
		private double partialRatio = 0.15;
		private double compressionRatio = 0.65;
		#endregion

	}
}
