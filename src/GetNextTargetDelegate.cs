/*
 * Delegate taking a Path and a current position and returning Vector3 points.
 */
using Pathfinding;
using UnityEngine;

public delegate Vector3[] GetNextTargetDelegate(Path p, Vector3 currentPosition);
