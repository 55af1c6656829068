/*
 * Interface exposing vertices by index, vertex array indices and tile coordinates.
 */
namespace Pathfinding
{
	public interface INavmeshHolder
	{
		Int3 GetVertex(int i);

		int GetVertexArrayIndex(int index);

		void GetTileCoordinates(int tileIndex, out int x, out int z);
	}
}
