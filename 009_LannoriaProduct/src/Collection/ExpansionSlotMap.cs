using System;                   

using Lannoria.Collection;
using Lannoria.Product.Definition.Computer;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of expansion slots. Add ignores a null key or slot and never replaces an
	/// existing key.
	/// </summary>
	[Serializable]
	public class ExpansionSlotMap : DictionaryEventBase
	{
		public void Add( string key, ExpansionSlot obj )
		{
			if ( key == null || obj == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,obj);
		}

		public override Type KeyType
		{
			get { return typeof(string); }
		}

		public override Type ValueType
		{
			get { return typeof(ExpansionSlot); }
		}
	}
}
