using System;
using Lannoria.Common.Policy.Backup;
using Lannoria.Common.Policy.Simulation;

namespace Lannoria.Common.Policy
{
	/// <summary>
	/// Policy — represnets a colleciton of policies that
	///   will be used to configure various aspects of the Lannoria.Backup.Simulator
	///	  including storing and retrieving properties for projects
	///	
	///	  A Policy object manages the following policy
	///		- BackupPolicy
	///			-- MediaRetention
	///				--- MediaRetentionMap
	///					Placement (Full, Partial), Rotation (Full, Incremental, Differential)
	///			-- Assumptions
	///				--- AssumptionsMap
	///		- Simulation
	///			-- AutomationOptimizer
	///				--- Drive increments
	/// </summary>
	[Serializable]
	public class Policy
	{
		#region Constructors
		public Policy() {
			
		}
		#endregion

		#region Properties
		public BackupPolicy BackupPolicy {
			get { return  backupPolicy;}
			set { backupPolicy = value;}
		}

		public Simulation.Simulation Simulation {
			get { return
				simulation;}
			set { 
				simulation = value;}
		}

		#endregion

		/// <summary>
		/// Name used for the default retention and assumptions entries; it is a mutable static
		/// field, so changing it affects policies built afterwards.
		/// </summary>
		public static string DEFAULT = "default";

		#region Private members
		/// <summary>
		/// A new BackupPolicy already holds the default retention and assumptions entries.
		/// </summary>
		private Backup.BackupPolicy backupPolicy = new BackupPolicy();
		private Simulation.Simulation simulation = new Simulation.Simulation();
		#endregion


	}
}
