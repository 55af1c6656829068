/*
 * Delegate type for a void callback that receives a Progress value.
 */
using Pathfinding;

public delegate void OnScanStatus(Progress progress);
