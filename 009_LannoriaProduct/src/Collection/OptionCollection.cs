using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of automation options; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class OptionCollection : CollectionEventBase
	{
		public void Add( Lannoria.Product.Definition.Storage.Options.Option obj )
		{
			List.Add(obj);
		}
	}
}
