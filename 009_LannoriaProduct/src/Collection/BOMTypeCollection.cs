using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of bill of material types; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class BOMTypeCollection : CollectionEventBase
	{
		public BOMType this [int index]
		{
			get { return (BOMType)List[index]; }
		}

		public void Add( BOMType obj )
		{
			List.Add(obj);
		}
	}
}
