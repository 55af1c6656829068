/*
 * Interface for graphs updated from a GraphUpdateObject, reporting a GraphUpdateThreading mode.
 */
using UnityEngine;

namespace Pathfinding
{
	public interface IUpdatableGraph
	{
		void UpdateArea(GraphUpdateObject o);

		void UpdateAreaInit(GraphUpdateObject o);

		GraphUpdateThreading CanUpdateAsync(GraphUpdateObject o);
	}
}
