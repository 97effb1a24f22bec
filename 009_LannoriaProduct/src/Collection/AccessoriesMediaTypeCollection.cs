/*
 * Typed wrapper over the base list for MediaDefinition entries; the indexer casts what is stored,
 * so any other kind of object at that position throws.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of media definitions; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class AccessoriesMediaTypeCollection : CollectionEventBase
	{
		public Lannoria.Product.Definition.Accessories.MediaDefinition this [int index]
		{
			get { return (Lannoria.Product.Definition.Accessories.MediaDefinition)List[index]; }
		}

		public void Add( Lannoria.Product.Definition.Accessories.MediaDefinition obj )
		{
			List.Add(obj);
		}
	}
}
