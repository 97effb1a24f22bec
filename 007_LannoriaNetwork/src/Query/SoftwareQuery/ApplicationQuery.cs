/*
 * Software query adding no members beyond its constructor.
 */
using System;

namespace Lannoria.Network.Query.SoftwareQuery
{
	[Serializable]
	public class ApplicationQuery : SoftwareQuery
	{
		public ApplicationQuery( Network network )
			: base( network )
		{
		}
	}
}
