// Stand-in for the A* Pathfinding library: only the members that the game calls, and empty
// types for its delegates and interfaces. There is no graph here.
using UnityEngine;

public class AstarPath : MonoBehaviour {

	public static AstarPath active;
	public int scans;

	void Awake() {
		active = this;
	}

	/// <summary>
	/// There is no graph to rebuild here, so a scan is only counted.
	/// </summary>
	public void Scan() {
		scans++;
	}
}

namespace Pathfinding {
	public class Path { }
	public class GraphNode { }
	public class NavGraph { }
	public class GraphUpdateObject { }
	public struct Progress { }
	public struct Int3 { }
	public struct GraphHitInfo { }
}
