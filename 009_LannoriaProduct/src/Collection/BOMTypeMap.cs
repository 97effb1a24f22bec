using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of the bills of material a product supports.
	/// </summary>
	[Serializable]
	public class BOMTypeMap : DictionaryEventBase
	{
		public override Type KeyType
		{
			get { return typeof(string); }
		}

		public override Type ValueType
		{
			get { return typeof(BOMType); }
		}
	}
}
