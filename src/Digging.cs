/*
 * When dug, it scores a point, adds its resource, spawns a burst, releases its children and
 * destroys itself, returning addResource's result.
 */
using UnityEngine;

public class Digging : MonoBehaviour {

	public string resource;
	public GameObject earthBurst;

	public bool playerIsDigging(){
		GlobalVariables.getInstance ().score++;
		bool result = GlobalVariables.getInstance ().addResource (resource);
		Instantiate (earthBurst, transform.position, transform.rotation);
		transform.DetachChildren ();
		Destroy (gameObject);

		return result;
	}

}
