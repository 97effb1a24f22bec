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
		public Lannoria.Product.Definition.Application.OBDR._OS this [int index]
		{
			get { return (Lannoria.Product.Definition.Application.OBDR._OS)List[index]; }
		}

		public void Add( Lannoria.Product.Definition.Application.OBDR._OS obj )
		{
			List.Add(obj);
		}
	}
}
