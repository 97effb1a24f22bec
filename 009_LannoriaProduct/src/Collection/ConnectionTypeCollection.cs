using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of connection types; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class ConnectionTypeCollection : CollectionEventBase
	{
		public ConnectionType this [int index]
		{
			get { return (ConnectionType)List[index]; }
		}

		public void Add( ConnectionType obj )
		{
			List.Add(obj);
		}
	}
}
