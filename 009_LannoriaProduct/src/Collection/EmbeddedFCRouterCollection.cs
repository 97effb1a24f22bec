using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of embedded FC routers; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class EmbeddedFCRouterCollection : CollectionEventBase
	{
		public Lannoria.Product.Definition.Storage.EmbeddedFCRouter this [int index]
		{
			get { return (Lannoria.Product.Definition.Storage.EmbeddedFCRouter)List[index]; }
		}

		public void Add( Lannoria.Product.Definition.Storage.EmbeddedFCRouter obj )
		{
			List.Add(obj);
		}
	}
}
