/*
 * Holds two integer power figures, a maximum and a current value, both starting at 0. Nothing ties
 * them together, so Current may exceed Maximum. Print writes them to trace in that order, between
 * marker lines.
 */
namespace Lannoria.Product.Definition.Computer {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class ComputerPowerSupply
	{
		private int maximum;
		private int current;

		public ComputerPowerSupply()
		{
			this.Maximum = 0;
			this.Current = 0;
		}

		public int Maximum
		{
			get
			{
				return this.maximum;
			}
			set
			{
				this.maximum = value;
			}
		}

		public int Current
		{
			get
			{
				return this.current;
			}
			set
			{
				this.current = value;
			}
		}

		public void Print()
		{
			Trace.Write("Class Computer Power Supply Start *****", string.Empty);
			Trace.Write(this.maximum.ToString(), "Maximum");
			Trace.Write(this.current.ToString(), "Current");
			Trace.Write("Class Computer Power Supply End *****", string.Empty);
		}
	}
}
