/*
 * Matches a device by its product type name, returning 0 on an exact, case-sensitive match and -1
 * otherwise.
 */
using System;

using Lannoria.Product.Manager;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Query
{
	
	public class NameComparator : IComparator
	{
		private string name;
		
		public NameComparator(string name)
		{
			this.name = name;
		}
		
		public int Compare(Device p)
		{
			if(p.ProductType.Name.Equals(name))
			{
				return 0;
			}
			return -1;
		}
	}
}
