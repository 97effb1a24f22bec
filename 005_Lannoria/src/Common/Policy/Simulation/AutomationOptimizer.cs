using System;

namespace Lannoria.Common.Policy.Simulation
{
	/// <summary>
	/// AutomationOptimizer — defines characterisitics for how
	///  a project will be automatically optimized
	/// </summary>
	[Serializable] 
	public class AutomationOptimizer
	{
		/// <summary>
		/// Created with the default increment table.
		/// </summary>
		private DriveIncrements driveIncrements = new DriveIncrements();

		public AutomationOptimizer () {
		}

		public DriveIncrements DriveIncrements {
			get { return
				driveIncrements;}
			set { 
				driveIncrements = value;}
		}

	}
}
