namespace Lannoria.Product.Definition {
	using System;
	using System.Diagnostics;

	/// <summary>
	/// Like the Solvorix variant but without geography; MergerPartNumberInfo holds an HPPartNumber
	/// for its pre-merger IXVEVO slot, not this type.
	/// </summary>
	[Serializable]
	public class PreMergerHPPartNumber
	{
		private string val;
		private float price;
		private string color;

		public PreMergerHPPartNumber()
		{
			this.Value = string.Empty;
			this.Price = 0;
			this.Color = string.Empty;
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

		public void Print()
		{
			Trace.Write("Class PreMergerHPPartNumber Start*****", string.Empty);
			Trace.Write(this.val, "Val");
			Trace.Write(this.price.ToString(), "Price");
			Trace.Write(this.color, "Color");
			Trace.Write("Class PreMergerHPPartNumber End*****", string.Empty);
		}
	}
}
