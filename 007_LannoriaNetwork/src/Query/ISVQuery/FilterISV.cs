/*
 * Matches any ISVNode, adds it to Result and returns true; every other node returns false.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application.ISV;

namespace Lannoria.Network.Query.ISVQuery
{
	/// <summary>
	/// Returns any ISV within a Network (not localized to a particular computer?)
	/// </summary>
	[Serializable]
	public class FilterISV : BaseFilter
	{
		/// <summary>
		/// Grows with each match and is never cleared, so each search needs a new filter if it is
		/// to start empty.
		/// </summary>
		private Lannoria.Network.Collection.ISVNodeMap isvs = new Lannoria.Network.Collection.ISVNodeMap();

		#region constructor

		public FilterISV()
		{
		}
		#endregion

		
		#region from BaseFilter
		

		public override bool DoMatch(Lannoria.Network.Node.Node node)
		{
            if (node is ISVNode)
            {
                ISVNode isvNode = node as ISVNode;

                // The node is recorded before true is returned, so Result holds it whatever the
                // caller does with the return value.
                this.Result.Add(isvNode);
                return true;
            }
			return false;
		}
		#endregion


		internal Lannoria.Network.Collection.ISVNodeMap Result
		{
			get
			{
				return this.isvs;
			}
		}
	}
}
