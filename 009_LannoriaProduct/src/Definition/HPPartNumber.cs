/*
 * Holds a part number value, a price and a color as public fields with no initializers, so Value
 * and Color are null and Price is 0 until set; Print writes all three.
 */
namespace Lannoria.Product.Definition {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class HPPartNumber
	{
		public string Value;
		public float Price;
		public string Color;

		public HPPartNumber()
		{
		}

		public void Print()
		{
			Trace.Write("Class HPPartNumber Start*****", string.Empty);
			Trace.Write(this.Value, "Val");
			Trace.Write(this.Price.ToString(), "Price");
			Trace.Write(this.Color, "Color");
			Trace.Write("Class HPPartNumber End*****", string.Empty);
		}
	}
}
