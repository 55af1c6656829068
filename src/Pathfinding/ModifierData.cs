/*
 * Flag bits; NodePath is implicitly 2, so Nodes (3) and Vector (12) each combine two bits.
 */
using System;

namespace Pathfinding
{
	[Flags]
	public enum ModifierData
	{
		All = -1,
		StrictNodePath = 1,
		NodePath,
		StrictVectorPath = 4,
		VectorPath = 8,
		Original = 16,
		None = 0,
		Nodes = 3,
		Vector = 12
	}
}
