/*
 * Incremental sets have no rotation mode and no setter; Count is int.MaxValue for every instance,
 * and StateSnapshot traces it.
 */
using System;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Policy.Backup
{
	/// <summary>
	/// IncrementalBackupSet
	/// </summary>
	[Serializable]
	public class IncrementalBackupSet
	{
		public int Count {
			get { return int.MaxValue;}
		}

		public void StateSnapshot () {
			Trace.WriteLine(this.GetType().Name, TraceLevel.Verbose);
			Trace.WriteLine("\tCount : " + Count, TraceLevel.Verbose);
		}
	}
}
