/*
 * Exception type the sorted collection throws on writes while read-only.
 */
using System;

namespace Lannoria.Common.Collection
{
	[Serializable()]
	public class CollectionException : ApplicationException
	{
		public CollectionException(string msg) : base(msg)
		{}

	}
}
