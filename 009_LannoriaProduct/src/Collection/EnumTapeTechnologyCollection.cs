/*
 * Typed list of tape technology enum values, each boxed into the base list when added.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of tape technologies; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class EnumTapeTechnologyCollection : CollectionEventBase
	{
		public Lannoria.Product.Definition.Storage.EnumTapeTechnology this [int index]
		{
			get { return (Lannoria.Product.Definition.Storage.EnumTapeTechnology)List[index]; }
		}

		public void Add( Lannoria.Product.Definition.Storage.EnumTapeTechnology obj )
		{
			List.Add(obj);
		}

		/// <summary>
		/// Boxed enum values compare by value, so this finds any entry equal to obj, not only the
		/// object Add stored.
		/// </summary>
		public bool Contains( Lannoria.Product.Definition.Storage.EnumTapeTechnology obj )
		{
			return List.Contains(obj);
		}

		public void Remove( Lannoria.Product.Definition.Storage.EnumTapeTechnology obj )
		{
			// Removes only the first matching entry; later duplicates stay in the list.
			List.Remove(obj);
		}
	}
}
