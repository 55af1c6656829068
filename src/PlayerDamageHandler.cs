/*
 * Passes damage to the child Healthwrapper; at zero health or below, it flags the game as lost and
 * destroys the parent's PlayerMovement.
 */
using UnityEngine;

public class PlayerDamageHandler : MonoBehaviour {

	public Healthwrapper healthWrapper;

	void Start() {
		healthWrapper = gameObject.GetComponentInChildren<Healthwrapper>();
	}

	public void onHit(int damage) {
		healthWrapper.onHit (damage);
		if (healthWrapper.health <= 0) {
			Debug.Log("Player died!");
			GlobalVariables.getInstance().gameLost = true;
			Destroy(GetComponentInParent<PlayerMovement>());
		}


	}

}
