/*
 * Delegate type for a void callback that receives one GraphNode.
 */
using Pathfinding;

public delegate void NodeDelegate(GraphNode node);
