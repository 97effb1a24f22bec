/*
 * Lets associations go in and come out typed: Add only accepts an Association, and the indexer
 * casts the stored entry back to one.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of associations; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class AssociationCollection : CollectionEventBase
	{
		public Lannoria.Product.Definition.Storage.Association this [int index]
		{
			get { return (Lannoria.Product.Definition.Storage.Association)List[index]; }
		}

		public void Add( Lannoria.Product.Definition.Storage.Association obj )
		{
			List.Add(obj);
		}
	}
}
