/*
 * Four is 0 and Eight is 1, so the values are not neighbour counts.
 */
namespace Pathfinding
{
	public enum NumNeighbours
	{
		Four,
		Eight
	}
}
