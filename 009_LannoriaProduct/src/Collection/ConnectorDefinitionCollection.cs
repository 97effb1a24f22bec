using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of connector definitions; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class ConnectorDefinitionCollection : CollectionEventBase
	{
		public ConnectorDefinition this [int index]
		{
			get { return (ConnectorDefinition)List[index]; }
		}

		public void Add( ConnectorDefinition obj )
		{
			List.Add(obj);
		}
	}
}
