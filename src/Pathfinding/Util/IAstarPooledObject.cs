/*
 * Interface whose only method, OnEnterPool, takes no arguments and returns nothing.
 */
namespace Pathfinding.Util
{
	public interface IAstarPooledObject
	{
		void OnEnterPool();
	}
}
