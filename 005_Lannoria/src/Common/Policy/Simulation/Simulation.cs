/*
 * Simulation policy section that holds the AutomationOptimizer, and through it the drive increment
 * table, created fresh for each instance.
 */
using System;

namespace Lannoria.Common.Policy.Simulation
{
	/// <summary>
	/// Simulation
	/// </summary>
	[Serializable]
	public class Simulation
	{
		public AutomationOptimizer AutomationOptimizer {
			get { return automationOptimizer;}
			set { automationOptimizer = value;}
		}
		#region Private members
		private AutomationOptimizer automationOptimizer = new AutomationOptimizer();
		#endregion
	}
}
