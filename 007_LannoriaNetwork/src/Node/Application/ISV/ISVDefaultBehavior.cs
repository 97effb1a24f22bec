/*
 * At time t, rebuilds the ISV node's expected events. For every job it refreshes the job's status
 * and adds an ExpectedBackupFinish event at the estimated completion of each active session. It
 * also adds an ExpectedBackupStart event at the schedule's next invocation after t. Each step has
 * its own try block, so a failure is traced and the remaining steps and jobs still run.
 */
using System;
using Lannoria.Schedule;
namespace Lannoria.Network.Node.Application.ISV
{
	using Exception = System.Exception;
	[Serializable]
	public class ISVDefaultBehavior : Behavior.Behavior
	{
		public ISVDefaultBehavior(string name,ISVNode node)
			: base(name,node)
		{
		}		
		#region Behavior Overrides
		public override void EvaluateBehavior(DateTime t)
		{
			Node.ClearEvents();
			foreach(Job job in ISV.Jobs)
			{
				try
				{
					job.UpdateStatus(t);
				}
				catch(Exception e)
				{
					Diagnostics.Trace.WriteLine(GetType().Name + ": " + e.Message, Diagnostics.TraceLevel.Error);
				}
				foreach(Session session in job.Sessions)
				{
					try
					{
						// Sessions in any other status get no finish event.
						if(session.Status == Session.EnumStatus.Active)
						{
							DateTime completionTime = session.EstimatedCompletionTime(t);
							ISV.Add(new NetworkEvent(ISV,completionTime, EnumVerb.ExpectedBackupFinish));
							Diagnostics.Trace.WriteLine("\t\t\t" + GetType().Name + " Job:"+session.Job.Name + " - Estimated Completion Time = " + completionTime.ToString());
						}
					}
					catch(Exception e)
					{
						Diagnostics.Trace.WriteLine(GetType().Name + ": " + e.Message, Diagnostics.TraceLevel.Error);
					}
				}
                try
                {
                    // If ii is null or the timeline throws, control goes to the catch below, which
                    // logs the node name, and no start event is added for this job.
                    InvocationItem ii = job.Schedule.TimeLine.NextEvent(t);
                    DateTime sessionStartTime = ii.DateTime;
                    ISV.Add( new NetworkEvent(ISV,sessionStartTime, EnumVerb.ExpectedBackupStart));
                }
                catch (Exception e)
                {                    
                    Diagnostics.Trace.WriteLine(this.GetType().Name + " : " + Node.Name + " " + e.Message, Diagnostics.TraceLevel.Error);
                }

			}
		}
		public override void Initialize() 
		{
		}

		public virtual ISVNode Node
		{
			get
			{
				return ((ISVNode)base.Node);
			}
		}
		#endregion Behavior Overrides
		#region Internal Fields/Properties
		private ISVNode ISV
		{
			get
			{
				return(Node);
			}
		}
		#endregion Internal Fields/Properties
	}
}
