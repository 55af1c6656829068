using UnityEngine;

/// <summary>
/// Once the game is started, each time timeBetweenWaves has passed since the last wave, the next
/// wave spawns as many enemies as its number here.
/// </summary>
public class SpawnWaves : MonoBehaviour {

	public float timeOfLastWave;
	public float timeBetweenWaves;
	public GameObject enemy;

	void Update () {
		GlobalVariables globals = GlobalVariables.getInstance();
		if (globals.gameStarted && Time.time >= timeOfLastWave + timeBetweenWaves) {
			globals.wave++;
			for (int i = 0; i < globals.wave; i++)
				Instantiate(enemy, transform.position, Quaternion.identity);
			timeOfLastWave = Time.time;
		}
	}
}
