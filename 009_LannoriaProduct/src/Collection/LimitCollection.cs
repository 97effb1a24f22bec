using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of limits; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class LimitCollection : CollectionEventBase
	{
		public Limit this [int index]
		{
			get { return (Limit)List[index]; }
		}

		public void Add( Limit obj )
		{
			List.Add(obj);
		}
	}
}
