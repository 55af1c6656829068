/*
 * Shows a Start Waves button; clicking it starts the wave timer and the game, then removes this
 * component.
 */
using UnityEngine;

public class StartWavesGUI : MonoBehaviour {

	public SpawnWaves spawnWaves;

	void OnGUI(){
		if (GUI.Button (new Rect (Screen.width / 2-50, 10, 150, 30), "Start Waves")) {
						spawnWaves.timeOfLastWave = Time.time;
						GlobalVariables.getInstance ().startGame ();
						Destroy(this);
				}
	}
}
