/*
 * Delegate type for a void callback that receives one Path.
 */
using Pathfinding;
using UnityEngine;

public delegate void OnPathDelegate(Path p);
