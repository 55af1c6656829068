/*
 * Draws the shop window, with buttons to buy larger cargo or to pack up the base on this object.
 */
using UnityEngine;

public class BaseShopGUI : MonoBehaviour {

	void OnGUI(){
		GUI.Box(new Rect(200,50,200,250), "Shop:");

		if(GUI.Button(new Rect(210,80,180,30), "Buy larger Cargo (150)"))
			GlobalVariables.getInstance().buyLargerCargo();

		if(GUI.Button(new Rect(210,130,180,30), "wrap up base"))
			GetComponent<BaseMainScript>().wrapUpBase();
	}

}
