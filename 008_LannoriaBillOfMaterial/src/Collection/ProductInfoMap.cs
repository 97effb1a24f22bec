/*
 * Typed wrapper over DictionaryBase mapping string keys to ProductInfo objects; the indexer setter
 * adds or replaces, while Add passes keys through unchecked.
 */
using System;
using System.Collections;
using Lannoria.Collection;

namespace Lannoria.BillOfMaterial.Collection
{

	[Serializable]
	public class ProductInfoMap : DictionaryBase
	{
		public ProductInfoMap()
		{
		}


		public ProductInfo this[string key]
		{
			set { Dictionary[key] = value; }
			get { return (ProductInfo)Dictionary[key]; }
		}

		public void Add( string key, ProductInfo productInfo)
		{
			Dictionary.Add( key, productInfo );
		}

		public void Remove( string key )
		{
			Dictionary.Remove( key );
		}

		public bool Contains( string key )
		{
			return Dictionary.Contains( key );
		}

	}
}
