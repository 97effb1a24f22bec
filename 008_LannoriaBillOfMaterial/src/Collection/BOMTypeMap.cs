/*
 * Maps string keys to BOM._BOMType values on top of DictionaryEventBase, casting each read back to
 * the type.
 */
using System;
using Lannoria.Collection;

namespace Lannoria.BillOfMaterial.Collection
{
    [Serializable]
	public class BOMTypeMap : DictionaryEventBase
	{
		public BOMTypeMap()
		{
		}

		public BOM._BOMType this[string key]
		{
			set { Dictionary[key] = value; }
			get { return (BOM._BOMType)Dictionary[key]; }
		}

		public void Add( string key, BOM._BOMType bomType )
		{
			// Skips a null key, a null type or a key already present, so the first entry wins; the
			// indexer setter overwrites instead.
			if( key != null && bomType != null && !Dictionary.Contains( key ) )
				Dictionary.Add( key, bomType );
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
