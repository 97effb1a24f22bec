/*
 * Thrown by Statistics.Mode when there is no data to analyse.
 */
using System;

namespace Lannoria.Common.Statistics
{
	public class StatisticsException : ApplicationException
	{
		public StatisticsException(string msg):base(msg)
		{		}
	}
}
