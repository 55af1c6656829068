/*
 * Packed form of the base that follows the player. After activate, it waits timeToPack seconds,
 * then tracks the player and publishes its position every frame. Its button rebuilds the deployed
 * base half a unit up and right, copies health back, clears the player's carrying flag and
 * deactivates itself.
 */
using UnityEngine;

public class WrapedBase : MonoBehaviour {

	public GameObject normalBase;
	public GameObject player;
	public float timeToPack;
	public bool isBeeingCarried;
	public Healthwrapper healthWrapper;


	private float startPackingTime;

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (!isBeeingCarried && Time.time > startPackingTime + timeToPack) {
			isBeeingCarried = true;
		}
		if (isBeeingCarried) {
			this.transform.position = player.transform.position;
			GlobalVariables.getInstance().basePosition = this.transform.position;
		}
	}

	/// <summary>
	/// Reached through SendMessage from BaseMainScript.wrapUpBase; restarts the packing delay.
	/// </summary>
	void activate() {
		isBeeingCarried = false;
		startPackingTime = Time.time;

	}

	void OnGUI() {
			if(GUI.Button(new Rect(210,80,180,30), "Build up base again"))
				buildUpBase();

	}

	void buildUpBase() {
		normalBase.SetActive(true);
		Vector3 pos = this.transform.position;
		pos.x +=0.5f;
		pos.y +=0.5f;
		normalBase.transform.position = pos;

		normalBase.GetComponent<BaseMainScript>().healthWrapper.health = healthWrapper.health;

		player.GetComponent<PlayerMovement>().carryingBase = false;

		this.gameObject.SetActive(false);
	}

	public void setHealth(int health) {
		healthWrapper.health = health;
	}
}
