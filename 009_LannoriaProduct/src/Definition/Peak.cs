/*
 * Holds a peak as a percentage value and a duration, both floats that start at 0 with no range
 * check. The duration has no unit attached. Print writes both between marker lines.
 */
namespace Lannoria.Product.Definition {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class Peak
	{
		private float valuePercent;
		private float duration;

		public Peak()
		{
		}

		public float ValuePercent
		{
			get
			{
				return this.valuePercent;
			}
			set
			{
				this.valuePercent = value;
			}
		}

		public float Duration
		{
			get
			{
				return this.duration;
			}
			set
			{
				this.duration = value;
			}
		}

		public void Print()
		{
			Trace.Write("Class Peak Start*****", string.Empty);
			Trace.Write(this.valuePercent.ToString(), "Value Percent");
			Trace.Write(this.duration.ToString(), "Duration");
			Trace.Write("Class Peak End*****", string.Empty);
		}
	}
}
