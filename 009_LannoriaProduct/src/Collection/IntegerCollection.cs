using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of integers; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class IntegerCollection : CollectionEventBase
	{
		public int this [int index]
		{
			get { return (int)List[index]; }
		}

		public void Add( int obj )
		{
			List.Add(obj);
		}
	}
}
