using System.Collections;

namespace Lannoria.SolutionFeeder.Collection
{
	/// <summary>
	/// Summary description for CollectionEvenBase.
	/// </summary>
	public class CollectionEvenBase : System.Collections.CollectionBase
	{
		/// <summary>
		/// This base adds nothing to CollectionBase, and no change events are raised.
		/// </summary>
		public CollectionEvenBase()
		{
		}
	}
}
