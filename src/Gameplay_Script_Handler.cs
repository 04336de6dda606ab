/*
 * Holds shared gameplay state and links, and publishes the last instance to wake as gsh. Its
 * methods show or hide the gameplay buttons.
 */
using UnityEngine;
using System.Collections;

public class Gameplay_Script_Handler : MonoBehaviour {

	public static Gameplay_Script_Handler gsh;
	public bool isBreakApply;
	public HUD_Script_Handler _hud;
	public int selectedLevel_Prefs = 1;
	public GameObject[] level_Enemies;
	public int currentEnemyWave = 1;
	public GameObject miniMap;
	public GameObject game_play_buttons;

	void Awake () {
		// Other handlers reach this instance through gsh, so Awake must run before they do.
		gsh = this;
	}

	public void GameStartAfterCutScene () {
		game_play_buttons.SetActive(true);
	}

	public void hide_all_game_play_buttons () {
		game_play_buttons.SetActive(false);
	}
}
