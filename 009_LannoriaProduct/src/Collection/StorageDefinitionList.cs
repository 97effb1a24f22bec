using System;                   

using Lannoria.Product.Definition.Storage;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of storage devices; duplicates are allowed, unlike StorageDefinitionMap.
	/// </summary>
	[Serializable]
	public class StorageDefinitionList : CollectionEventBase
	{
		public void Add( StorageDevice obj )
		{
			List.Add(obj);
		}
	}
}
