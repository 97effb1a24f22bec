/*
 * Cable accessory definition with a Model field. Print writes start and end trace markers, then
 * the inherited ProductType, and does not print Model.
 */
using System.Diagnostics;
using System;

using Lannoria.Product;

namespace Lannoria.Product.Definition.Accessories
{
	[Serializable]
	public class Cable : AccessoriesDevice
	{
		public string			Model;
		public Cable()
		{}

		public override void Print()
		{
			Trace.Write(" Class Cable Start *****", String.Empty );
			Trace.Write(" Class Cable End *****", String.Empty );
			base.Print();
		}
	}

}
