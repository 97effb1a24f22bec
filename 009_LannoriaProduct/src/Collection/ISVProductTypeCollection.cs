/*
 * Wraps the base class's List so that ISV product types go in through a typed Add and come back
 * out through a typed int indexer.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of ISV product types; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class ISVProductTypeCollection : CollectionEventBase
	{
		/// <summary>
		/// Casts the stored object back, and items come back in the order Add appended them.
		/// </summary>
		public Lannoria.Product.Definition.Application.ISV._ISVProductType this [int index]
		{
			get { return (Lannoria.Product.Definition.Application.ISV._ISVProductType)List[index]; }
		}

		public void Add( Lannoria.Product.Definition.Application.ISV._ISVProductType obj )
		{
			// There is no null or duplicate check, so each call appends one entry.
			List.Add(obj);
		}
	}
}
