/*
 * Interface whose only member, GetNodes, takes a GraphNodeDelegateCancelable callback.
 */
namespace Pathfinding
{
	public interface INavmesh
	{
		void GetNodes(GraphNodeDelegateCancelable del);
	}
}
