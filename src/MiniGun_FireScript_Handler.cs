/*
 * Publishes the last instance to wake as mfh, toggles the fire button through
 * Gameplay_Script_Handler.gsh, and lights only the cross whose name matches the given colour.
 */
using UnityEngine;
using System.Collections;

public class MiniGun_FireScript_Handler : MonoBehaviour {

	public static MiniGun_FireScript_Handler mfh;
	public bool activeGunCamera;
	public GameObject[] trainCross;

	void Awake () {
		mfh = this;
	}

	public void fireButton_State (bool state) {
		Gameplay_Script_Handler.gsh._hud.fireButton.SetActive(state);
	}

	public void activeTrainCross (string colour) {
		foreach(GameObject cross in trainCross)
			cross.SetActive(cross.name == colour);
	}
}
