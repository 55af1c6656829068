using UnityEngine;

public class WinningDoor : MonoBehaviour {

	public bool showWaves;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The door is removed at wave 25. Its label counts the waves left, so wave 20 shows 5.
		if (GlobalVariables.getInstance().wave >= 25) {
			Destroy(gameObject);
		}
	
	}

	void OnGUI() {
		if (showWaves) {
						var pos = Camera.main.WorldToScreenPoint (transform.position);

						GUI.Label (new Rect (pos.x - 20, pos.y - 6, 50, 50), (25 - GlobalVariables.getInstance ().wave)+"");
				}
	}
}
