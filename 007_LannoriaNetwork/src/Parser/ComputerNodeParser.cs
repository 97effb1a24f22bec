/*
 * Breaks each computer node reported by TopologyParser into its software parts. OnComputerNode
 * walks the node's Database, ISV, OBDR and OS collections in that order, calls one hook per item,
 * and then calls the base. Every hook is empty here, so subclasses override only the ones they
 * need; ISVNodeParser builds on OnISVNode to go down into jobs.
 */
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.OS;

namespace Lannoria.Network.Parser
{
	/// <summary>
	/// Extends functionality of <see cref="TopologyParser"/> to provide ways to process <see cref="DatabaseNode"/>'s, <see cref="ISVNode"/>'s and <see cref="OSNode"/>'s.
	/// </summary>
	public abstract class ComputerNodeParser : TopologyParser
	{
		#region Overrides

		protected override void OnComputerNode(ComputerNode computerNode)
		{
			// Each collection is walked in full before the next one starts, so every database hook
			// for a computer runs before any ISV, OBDR or OS hook.
			foreach (DatabaseNode databaseNode in computerNode.Database)
			{
				OnDatabaseNode(databaseNode);
			}
			foreach (Lannoria.Network.Node.Application.ISV.ISVNode isvNode in computerNode.ISV)
			{
                OnISVNode(isvNode);
			}
            foreach (OBDRNode obdrNode in computerNode.OBDR)
            {
                OnOBDRNode(obdrNode);
            }
            foreach (OSNode os in computerNode.OS)
            {
                OnOperatingSystemNode(os);
            }
			base.OnComputerNode(computerNode);
		}


		#endregion

		#region Virtuals

		protected virtual void OnDatabaseNode(DatabaseNode dabaseNode)
		{
		}

		protected virtual void OnISVNode(Lannoria.Network.Node.Application.ISV.ISVNode isvNode)
		{
		}

		protected virtual void OnOBDRNode(Lannoria.Network.Node.Application.OBDRNode obdrNode)
		{
		}

		protected virtual void OnOperatingSystemNode(OSNode osNode)
		{
		}
		#endregion
	}
}
