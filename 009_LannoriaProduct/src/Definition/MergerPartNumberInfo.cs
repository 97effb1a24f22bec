/*
 * Groups three part numbers for one item: a PreMergerSolvorixPartNumber and two HPPartNumber
 * entries, one for the pre-merger number and one for the current number. All three are public
 * fields created with the instance, so none starts null.
 */
namespace Lannoria.Product.Definition {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class MergerPartNumberInfo
	{
		public PreMergerSolvorixPartNumber PreMergerSolvorixPartNumber = new PreMergerSolvorixPartNumber();
		public HPPartNumber PreMergerHPPartNumber = new HPPartNumber();
		public HPPartNumber HPPartNumber = new HPPartNumber();

		public MergerPartNumberInfo()
		{
		}

		/// <summary>
		/// Order of output: pre-merger Solvorix, pre-merger IXVEVO, then the current IXVEVO
		/// number.
		/// </summary>
		public void Print()
		{
			Trace.Write("Class MergerPartNumberInfo Start*****", string.Empty);
			this.PreMergerSolvorixPartNumber.Print();
			this.PreMergerHPPartNumber.Print();
			this.HPPartNumber.Print();
			Trace.Write("Class MergerPartNumberInfo End*****", string.Empty);
		}
	}
}
