/*
 * Pathfinding delegate for a void callback receiving one GraphNode.
 */
namespace Pathfinding
{
	public delegate void GraphNodeDelegate(GraphNode node);
}
