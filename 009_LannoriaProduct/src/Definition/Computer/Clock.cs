/*
 * Holds a clock value as a float together with a free-text units string, starting at 0 and empty;
 * Print writes both to the trace listeners between start and end marker lines.
 */
namespace Lannoria.Product.Definition.Computer {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class Clock
	{
		private float clck;
		private string units;

		public Clock()
		{
			this.Clck = 0;
			this.Units = string.Empty;
		}

		public float Clck
		{
			get
			{
				return this.clck;
			}
			set
			{
				this.clck = value;
			}
		}

		public string Units
		{
			get
			{
				return this.units;
			}
			set
			{
				this.units = value;
			}
		}

		public void Print()
		{
			Trace.Write("Class Clock Start *****", string.Empty);
			Trace.Write(this.clck.ToString(), "Clck");
			Trace.Write(this.units, "Units");
			Trace.Write("Class Clock End *****", string.Empty);
		}
	}
}
