/*
 * Enum with Up, Down and Both, valued 0 to 2.
 */
namespace Pathfinding
{
	public enum RayDirection
	{
		Up,
		Down,
		Both
	}
}
