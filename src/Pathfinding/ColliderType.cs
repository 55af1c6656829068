/*
 * Pathfinding enum with Sphere, Capsule and Ray, valued 0 to 2.
 */
using UnityEngine;

namespace Pathfinding
{
	public enum ColliderType
	{
		Sphere,
		Capsule,
		Ray
	}
}
