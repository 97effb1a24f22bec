using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of ISV applications.
	/// </summary>
	[Serializable]
	public class ISVMap : DeviceMap
	{
		public new Lannoria.Product.Definition.Application.ISV this [string key]
		{
			get { return (Lannoria.Product.Definition.Application.ISV)Dictionary[key]; }
		}
	}
}
