/*
 * Typed list of the nested OS._Cluster entries: Add takes only that type, and the indexer casts
 * back, throwing if any other object sits at that position.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of cluster supports; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class ClusterCollection : CollectionEventBase
	{
		public Lannoria.Product.Definition.OperatingSystem.OS._Cluster this [int index]
		{
			get { return (Lannoria.Product.Definition.OperatingSystem.OS._Cluster)List[index]; }
		}

		public void Add( Lannoria.Product.Definition.OperatingSystem.OS._Cluster obj )
		{
			List.Add(obj);
		}
	}
}
