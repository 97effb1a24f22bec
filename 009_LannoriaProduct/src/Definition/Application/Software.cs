/*
 * Software application definition that adds a heterogeneous flag, a group name and a Performance
 * created per instance; Print prints only the ProductType.
 */
using System;


using Lannoria.Common.Quantity.Complex;
namespace Lannoria.Product.Definition.Application
{
	[Serializable]
	public class Software:ApplicationDevice
	{
		#region Public 'Public' 
		public Software()
		{}

		public override void Print()
		{
			base.Print();
		}
		#endregion
		
		#region Public 'Public' Properties

		public bool Heterogeneous;
		public string SoftwareGroup;

		public Performance Performance = new Performance();
		
		#endregion
}


}
