/*
 * Holds current and maximum health, subtracts damage unclamped, and snaps to its parent's origin
 * at start.
 */
using UnityEngine;

public class Healthwrapper : MonoBehaviour {

	public int maxHealth;
	public int health;


	void Start () {
		transform.localPosition = new Vector3(0,0,0);
	}
	
	void Update () {
	
	}



	public void onHit(int damage) {
		health -= damage;
	}
}
