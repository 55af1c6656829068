/*
 * Rescans the active AstarPath graphs on the first frame after each 0.2 seconds.
 */
using UnityEngine;

public class AStarHandler : MonoBehaviour {

	float lastScan;

	void Start() {
		lastScan = Time.time;
	}

	void Update () {
		if (Time.time > lastScan + 0.2f) {
			AstarPath.active.Scan ();
			lastScan = Time.time;
		}
	}
}
