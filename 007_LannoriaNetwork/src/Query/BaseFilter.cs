using System;

namespace Lannoria.Network.Query
{
	/// <summary>
	/// Base for filters that match nodes of a network.
	/// </summary>
	[Serializable]
	public abstract class BaseFilter
	{
		/// <summary>
		/// Called once per visited node; filters collect their own results as a side effect.
		/// </summary>
		public abstract bool DoMatch(Lannoria.Network.Node.Node node);
	}
}
