/*
 * Runs the deployed base. It keeps the shared base position current and adds a shop GUI component
 * while the player is inside its trigger, removing it on exit. It can also swap itself for the
 * wrapped base, handing its health across.
 */
using UnityEngine;

/// <summary>
/// Unpacked base. It publishes its position every frame, and sells the minerals and opens the shop
/// when the player enters.
/// </summary>
public class BaseMainScript : MonoBehaviour {

	public GameObject wrapedBase;
	public Healthwrapper healthWrapper;

	void Start() {
		healthWrapper = gameObject.GetComponentInChildren<Healthwrapper>();
		GlobalVariables.getInstance().basePosition = this.transform.position;
	}

	void Update() {
		GlobalVariables.getInstance().basePosition = this.transform.position;
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag.Equals("Player")) {
			GlobalVariables.getInstance().sellMinerals();
			gameObject.AddComponent<BaseShopGUI>();
		}
	}

	void OnTriggerExit2D(Collider2D other) {
				if (other.gameObject.tag.Equals("Player")) {
                        // Removes every BaseShopGUI, since each trigger entry adds another one.
                        BaseShopGUI[] gui = GetComponents<BaseShopGUI>();
						foreach (BaseShopGUI o in gui) {
				Destroy(o);
						}
				}

	}

	public void wrapUpBase() {
		this.wrapedBase.SetActive(true);
		wrapedBase.SendMessage("activate");
		Destroy(this.gameObject.GetComponent<BaseShopGUI>());

		// Health moves to the wrapped base here and buildUpBase copies it back, so damage carries
		// across packing.
		wrapedBase.GetComponent<WrapedBase>().setHealth(healthWrapper.health);
		Debug.Log(healthWrapper.health);

		wrapedBase.GetComponent<WrapedBase>().player.GetComponent<PlayerMovement>().carryingBase = true;
		this.gameObject.SetActive(false);
	}
}
