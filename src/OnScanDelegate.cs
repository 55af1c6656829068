/*
 * Delegate type for a void callback that receives an AstarPath instance.
 */
using UnityEngine;

public delegate void OnScanDelegate(AstarPath script);
