/*
 * Builder contract with a single step that acts on a given node.
 */
namespace Lannoria.Network.Builder
{	
	public interface INodeBuilder
	{
		void Build( Node.Node node );
	}
}
