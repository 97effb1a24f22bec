/*
 * Holds a pre-merger part number with its price, color and geography. Unlike HPPartNumber, it
 * wraps private fields in properties and starts every string at empty and the price at 0, so Print
 * writes empty text rather than null for unset values.
 */
namespace Lannoria.Product.Definition {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class PreMergerSolvorixPartNumber
	{
		private string val;
		private float price;
		private string color;
		private string geography;

		public PreMergerSolvorixPartNumber()
		{
			this.Value = string.Empty;
			this.Price = 0;
			this.Color = string.Empty;
			// Geography is set through the field while the others go through their setters; the
			// result is the same, because each setter only stores the value.
			this.geography = string.Empty;
		}

		public string Value
		{
			get
			{
				return this.val;
			}

			set
			{
				this.val = value;
			}
		}

		public float Price
		{
			get
			{
				return this.price;
			}

			set
			{
				this.price = value;
			}
		}

		public string Color
		{
			get
			{
				return this.color;
			}

			set
			{
				this.color = value;
			}
		}

		public string Geography
		{
			get
			{
				return this.geography;
			}

			set
			{
				this.geography = value;
			}
		}

		public void Print()
		{
			Trace.Write("Class PreMergerSolvorixPartNumber Start*****", string.Empty);
			Trace.Write(this.val, "Val");
			Trace.Write(this.price.ToString(), "Price");
			Trace.Write(this.color, "Color");
			Trace.Write(this.geography, "Geography");
			Trace.Write("Class PreMergerSolvorixPartNumber End*****", string.Empty);
		}
	}
}
