/*
 * Pairs a float value with a unit name. Value starts at 0 and Unit at null, and there is no Print
 * or validation.
 */
namespace Lannoria.Product.Definition {
	using System;

	[Serializable]
	public class Units
	{
		private float Value_;
		private string Unit_;

		public Units()
		{
		}

		public float Value
		{
			get
			{
				return this.Value_;
			}
			set
			{
				this.Value_ = value;
			}
		}

		public string Unit
		{
			get
			{
				return this.Unit_;
			}
			set
			{
				this.Unit_ = value;
			}
		}
	}
}
