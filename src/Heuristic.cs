/// <summary>
/// Enum with Manhattan, DiagonalManhattan, Euclidean and None, valued 0 to 3.
/// </summary>
public enum Heuristic
{
	Manhattan,
	DiagonalManhattan,
	Euclidean,
	None
}
