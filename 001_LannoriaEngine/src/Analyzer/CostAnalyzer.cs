using Lannoria.Diagnostics;
using Lannoria.Product.Definition;
using Lannoria.Network;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Parser;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Price of a network: the list price of the part number of every catalogue device in it.
	/// Placeholders have no product and cost nothing.
	/// </summary>
	public class CostAnalyzer : NodeParser, IAnalyzer
	{
		private float price = 0;
		private int deviceCount = 0;

		#region Overridden Methods

		protected override void OnReset()
		{
			price = 0;
			deviceCount = 0;
		}

		/// <summary>
		/// The device's chosen part number is priced; a product without one is priced by its first
		/// part number.
		/// </summary>
		protected override void OnDeviceNode(IDeviceNode deviceNode)
		{
			if (!deviceNode.IsActualDevice)
				return;

			ProductType productType = deviceNode.DeviceDefinition.ProductType;
			PartNumber partNumber = productType.PartNumber;
			if (partNumber == null && productType.arrPartNumber.Count > 0)
				partNumber = productType.arrPartNumber[0];
			if (partNumber == null)
				return;

			price += partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Price;
			deviceCount++;
		}

		protected override void OnPrint()
		{
			Trace.WriteLine("Price : " + price + " (" + deviceCount + " devices)", TraceLevel.Verbose);
		}

		#endregion

		public void Update(SummaryNetwork summary)
		{
			summary.Price = price;
		}
	}
}
