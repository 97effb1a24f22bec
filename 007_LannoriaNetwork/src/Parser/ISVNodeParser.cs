using Lannoria.Network.Node.Application.ISV;

namespace Lannoria.Network.Parser
{
	/// <summary>
	/// Extends functionality of <see cref="ComputerNodeParser"/> to visits nodes related to <see cref="ISVNode"/>'s.
	/// </summary>
	/// <remarks>Offers a more fine grain way to parse the backup software layer</remarks>
	public abstract class ISVNodeParser : ComputerNodeParser
	{
		#region Overrides

		/// <summary>
		/// Jobs are visited before base so job callbacks run ahead of any OnISVNode work in base
		/// types.
		/// </summary>
		protected override void OnISVNode(ISVNode isvNode)
		{
			foreach (Job job in isvNode.Jobs)
			{
				OnJob(job);
			}
			base.OnISVNode(isvNode);
		}

		#endregion

		#region Virtuals

		/// <summary>Called when first visiting each <see cref="Lannoria.Network.Node.Application.ISV.Job"/> of a <see cref="Lannoria.Network.Node.Application.ISV.ISVNode"/></summary>		
		protected virtual void OnJob(Job job)
		{
			// Per job: sessions, then paths, then invocations, then media retention last.
			foreach (Session session in job.Sessions)
			{
				OnSession(session);
			}
			foreach (Path path in job.Paths)
			{
				OnPath(path);
			}
			foreach (Invocation invocation in job.Invocations)
			{
				OnInvocation(invocation);
			}

			OnMediaRetention(job.MediaRetentionManager);
		}

		/// <summary>Overridable for <see cref="ISVNodeParser"/>'s.</summary>
		protected virtual void OnMediaRetention(Lannoria.Network.Node.Application.ISV.MediaManagement.MediaRetentionManager retention)
		{
		}

		/// <summary>Called when first visiting each <see cref="Lannoria.Network.Node.Application.ISV.Session"/> contained within a <see cref="Job"/> of a <see cref="ISVNode"/></summary>
		protected virtual void OnSession(Session session)
		{
		}

		/// <summary>Called when first visiting each <see cref="Lannoria.Network.Node.Application.ISV.Invocation"/> contained within a <see cref="Job"/> of a <see cref="ISVNode"/></summary>
		protected virtual void OnInvocation(Invocation invocation)
		{
		}

		/// <summary>Called when first visiting each <see cref="Lannoria.Network.Node.Application.ISV.Path"/> contained within a <see cref="Job"/> of a <see cref="ISVNode"/></summary>
		protected virtual void OnPath(Path path)
		{
		}

		#endregion
	}
}
