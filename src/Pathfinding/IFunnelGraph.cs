/*
 * Graph interface that fills caller-given left and right point lists from a node path range or
 * from one node pair.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
	public interface IFunnelGraph
	{
		void BuildFunnelCorridor(List<GraphNode> path, int sIndex, int eIndex, List<Vector3> left, List<Vector3> right);

		void AddPortal(GraphNode n1, GraphNode n2, List<Vector3> left, List<Vector3> right);
	}
}
