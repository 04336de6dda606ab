/*
 * Tracks the brake flag and shows the fire button or brake sound on request; releasing the brakes
 * hides nothing.
 */
using UnityEngine;
using System.Collections;

public class HUD_Script_Handler : MonoBehaviour {

	public GameObject fireButton, breakSound;
	public bool brakesApplied;

	public void applyBrakesAfterEnemyTrigger_Down (bool playSound) {
		brakesApplied = true;
		if(playSound)
			breakSound.SetActive(true);
	}

	public void applyBrakes_Up () {
		brakesApplied = false;
	}

	public void FireButtonActive () {
		fireButton.SetActive(true);
	}
}
