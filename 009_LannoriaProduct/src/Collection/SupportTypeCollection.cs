/*
 * List of SupportType entries over CollectionEventBase, read by index and changed only through Add
 * and Remove.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	[Serializable]
	public class SupportTypeCollection : CollectionEventBase
	{
		public SupportType this [int index]
		{
			get { return (SupportType)List[index]; }
		}

		public void Add( SupportType obj )
		{
			// There is no duplicate check, unlike the keyed maps, so the same entry can be added
			// twice.
			List.Add(obj);
		}

		public bool Contains( SupportType obj )
		{
			return List.Contains(obj);
		}

		public void Remove( SupportType obj )
		{
			List.Remove(obj);
		}
	}
}
