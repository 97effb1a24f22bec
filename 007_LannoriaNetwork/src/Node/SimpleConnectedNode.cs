using System;
using NUnit.Framework;
using Lannoria.Product.Definition;

namespace Lannoria.Network.Node
{
	/// <summary>
	/// SimpleConnectedNode is an abstract class for a node that is going to be transmitting/receiving 
	/// transactions with other nodes.
	/// </summary>
	[Serializable]
	public abstract class SimpleConnectedNode : ConnectedNode
	{
		// constructor

		protected SimpleConnectedNode(string name, CompoundConnectedNode parent)
			: base(name, parent)
		{
		}

		/// <summary>
		/// post swap operations
		/// </summary>
		protected override void OnPostSwapFrom(Node scnOld)
		{
			// Adds nothing of its own; subclasses overriding this must call it so the base
			// post-swap handling still runs.
			base.OnPostSwapFrom(scnOld);
		}
	}
}
