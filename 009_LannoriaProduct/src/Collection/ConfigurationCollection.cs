/*
 * Wraps the base list with a typed Add and indexer for the nested _Configuration type, so callers
 * read entries back without casting them and in the order they were added.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of ISV configurations; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class ConfigurationCollection : CollectionEventBase
	{
		public Lannoria.Product.Definition.Application.ISV._ISVProductType._Configuration this [int index]
		{
			get { return (Lannoria.Product.Definition.Application.ISV._ISVProductType._Configuration)List[index]; }
		}

		public void Add( Lannoria.Product.Definition.Application.ISV._ISVProductType._Configuration obj )
		{
			List.Add(obj);
		}
	}
}
