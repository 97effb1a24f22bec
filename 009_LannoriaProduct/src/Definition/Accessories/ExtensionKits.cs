/*
 * Extension kit accessory definition with no fields of its own. Print writes start and end trace
 * markers, then the inherited ProductType through Device.Print.
 */
using System.Diagnostics;
using System;

using Lannoria.Product;

namespace Lannoria.Product.Definition.Accessories
{
	[Serializable]
	public class ExtensionKits:AccessoriesDevice
	{
		#region Public 'Public' 
		public ExtensionKits()
		{}

		public override void Print()
		{
			Trace.Write(" Class ExtensionKits Start *****", String.Empty );
			Trace.Write(" Class ExtensionKits End *****", String.Empty );
			base.Print();
		}
		
		#endregion	
}
}
