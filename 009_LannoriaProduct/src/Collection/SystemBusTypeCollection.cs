/*
 * List of computer SystemBusType entries over CollectionEventBase. The indexer is read-only, so
 * items change only through Add and Remove.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Computer;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	[Serializable]
	public class SystemBusTypeCollection : CollectionEventBase
	{
		public Lannoria.Product.Definition.Computer.SystemBusType this [int index]
		{
			get { return (Lannoria.Product.Definition.Computer.SystemBusType)List[index]; }
		}

		/// <summary>
		/// Appends without a duplicate check, so one Remove call takes out only one matching
		/// occurrence.
		/// </summary>
		public void Add( Lannoria.Product.Definition.Computer.SystemBusType obj )
		{
			List.Add(obj);
		}

		public bool Contains( Lannoria.Product.Definition.Computer.SystemBusType obj )
		{
			return List.Contains(obj);
		}

		public void Remove( Lannoria.Product.Definition.Computer.SystemBusType obj )
		{
			List.Remove(obj);
		}
	}
}
