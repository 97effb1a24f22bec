/*
 * Keyed collection of ProposalGenerator.DeviceCount objects, stored in the Dictionary inherited
 * from DictionaryEventBase.
 */
using System;

using Lannoria.Collection;

namespace Lannoria.Report.UnderConstruction.Collection
{
	[Serializable]
	internal class DeviceCountMap:DictionaryEventBase
	{

		public DeviceCountMap()
		{
		}
		/// <summary>
		/// Gets or sets an item using its key.
		/// </summary>
		public ProposalGenerator.DeviceCount this[string name] 
		{
			get { return (ProposalGenerator.DeviceCount)Dictionary[name]; }
			set { Dictionary[name] = value; }
		}

		public void Add(ProposalGenerator.DeviceCount obj)
		{
			// The key is always taken from the item's ProdName, so the indexer, Remove and
			// Contains must be given that same product name.
			Dictionary.Add( obj.ProdName,obj ); 
		}
		public void Remove(string name)
		{
			Dictionary.Remove( name); 
		}

		public bool Contains( string name)
		{
			return Dictionary.Contains( name); 
		}


	}
}
