using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of OBDR operating systems; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class OBDR_OSCollection : CollectionEventBase
	{
		public void Add( Lannoria.Product.Definition.Application.OBDR._OS obj )
		{
			List.Add(obj);
		}
	}
}
