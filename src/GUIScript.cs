/*
 * Draws the HUD on each GUI pass from the shared GlobalVariables state: money, base lives, cargo,
 * depth, wave and countdown, a tower button and red warnings.
 */
using UnityEngine;

public class GUIScript : MonoBehaviour {

	public SpawnWaves spawnWaves;
	/// <summary>
	/// Shown until the game starts; after that it is recomputed on each GUI pass.
	/// </summary>
	int nextWaveIn = 999;

	/// <summary>
	/// Holding R reloads the sandboxPrivetia scene, which resets the whole level.
	/// </summary>
	void Update () {
		if (Input.GetKey(KeyCode.R))
			Application.LoadLevel("sandboxPrivetia");
	}

	void OnGUI(){
		// Colour, font size and alignment are reset each pass because the red warnings below, and
		// PlayerMovement's label, change the shared skin.
		GUI.color = Color.white;
		GUI.skin.label.fontSize = 12;
		GUI.skin.label.alignment = TextAnchor.UpperLeft;

		GUI.Label(new Rect(10,10,150,30), "Money: "+GlobalVariables.getInstance().money );
		GUI.Label(new Rect(10,25,150,30), "Lives base: "+GlobalVariables.getInstance().livesBase );
		GUI.Label(new Rect(10,40,150,30), "Cargo: "+GlobalVariables.getInstance().cargoElements()+"/"+GlobalVariables.getInstance().cargoSize);
		GUI.Label(new Rect(10,Screen.height-30,2000,30), GlobalVariables.getInstance().PlayerBelowGroundLevel()+"m below ground level");

		if(GUI.Button(new Rect(10,80,120,30), "Build tower (100)"))
			GlobalVariables.getInstance().buildNormalTower();

		GUI.Label(new Rect(Screen.width-130,10,130,30), "Wave: "+GlobalVariables.getInstance().wave);
		if(GlobalVariables.getInstance().gameStarted)
			nextWaveIn = (int)(spawnWaves.timeOfLastWave+spawnWaves.timeBetweenWaves - Time.time);
		GUI.Label(new Rect(Screen.width-150,25,130,30), "Next Wave in:"+nextWaveIn);

		if (GlobalVariables.getInstance().gameLost) {
			GUI.skin.label.fontSize = 30;
			GUI.color = Color.red;
			GUI.Label (new Rect(Screen.width/2f-100,Screen.height/2f-50,250,100), "You lost the game!");
		}

		if (GlobalVariables.getInstance().baseIsBeeingAttacked) {
			GUI.skin.label.fontSize = 30;
			GUI.color = Color.red;
			GUI.Label(new Rect(Screen.width/2-100,20,200,150), "Base is beeing attacked!");
		}

		if(GlobalVariables.getInstance().cargoIsFull()) {
			GUI.skin.label.fontSize = 30;
			GUI.color = Color.red;
			GUI.Label(new Rect(Screen.width/2-100,0,200,150), "Cargo is full");
		}

	}
}
