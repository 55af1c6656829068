/*
 * Delegate type for a void callback that receives one NavGraph.
 */
using Pathfinding;

public delegate void OnGraphDelegate(NavGraph graph);
