using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of part numbers; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class PartNumberCollection : CollectionEventBase
	{
		public PartNumber this [int index]
		{
			get { return (PartNumber)List[index]; }
		}

		public void Add( PartNumber obj )
		{
			List.Add(obj);
		}
	}
}
