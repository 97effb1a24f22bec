/*
 * NodeParser subclass that hands each node it receives through OnNode to a BaseFilter's DoMatch.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Parser;

namespace Lannoria.Network.Query
{
	[Serializable]
	sealed class QueryMachine : NodeParser
	{
		#region Members

		private BaseFilter filter;

		#endregion

		#region Properties

		internal BaseFilter Filter
		{
			get
			{
				return filter;
			}
			set
			{
				filter = value;
			}
		}

		#endregion

		#region Constructors

		internal QueryMachine( BaseFilter filter )
		{
			Filter = filter;
		}

		#endregion

        /// <summary>
        /// The match result is dropped because filters keep their own result collections, and a
        /// null filter makes the first node throw.
        /// </summary>
        protected sealed override void OnNode( Lannoria.Network.Node.Node node )
        {
            #region Validate
            if ( Filter == null )
            {
                throw new System.Exception( "No filter assigned" );
            }
            #endregion
            Filter.DoMatch( node );
        }
	}
}
