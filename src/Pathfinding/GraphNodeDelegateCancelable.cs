/*
 * Pathfinding delegate that receives a GraphNode and returns a bool.
 */
namespace Pathfinding
{
		public delegate bool GraphNodeDelegateCancelable(GraphNode node);
}
