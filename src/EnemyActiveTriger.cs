/*
 * When the Player first enters this trigger, this starts a braking loop, switches to a camera on
 * the player and points every enemy canvas at it, enables attack countdowns on the current wave's
 * soldier and tank, and retargets the minimap. The braking coroutine repeats every two seconds
 * while both applyBrakes and the handler's isBreakApply are true, and it releases the fire and
 * brake controls once either is false. EnterOnce makes the trigger act only once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EnemyActiveTriger : MonoBehaviour 
{
	
	
	public GameObject player;
	public bool EnterOnce;
	public bool applyBrakes;
	private bool GamePlayIsBreakApply;
	/// <summary>
	/// Set in Start, so with several instances the last one started is referenced.
	/// </summary>
	public static EnemyActiveTriger enemyTriger;
	/// <summary>
	/// The brake sound is requested only on the first brake call and is cleared after the first
	/// two-second wait.
	/// </summary>
	private bool isBreakSoundPlay = true;
	void Start () 
	{
		enemyTriger = this;
		player=GameObject.FindGameObjectWithTag("Player").gameObject;

	}


	/// <summary>
	/// Each pass waits and then starts a fresh copy of itself, so the loop ends only when a flag
	/// becomes false.
	/// </summary>
	IEnumerator applyingBrakes()
	{
		if(applyBrakes && Gameplay_Script_Handler.gsh.isBreakApply)
		{
			Gameplay_Script_Handler.gsh._hud.applyBrakesAfterEnemyTrigger_Down(isBreakSoundPlay);
			yield return new WaitForSeconds (2.0f);
			isBreakSoundPlay = false;
			StartCoroutine(applyingBrakes());
		}
		else
		{
			MiniGun_FireScript_Handler.mfh.fireButton_State (false);
			Gameplay_Script_Handler.gsh._hud.applyBrakes_Up();
			applyBrakes = false;
			StopCoroutine(applyingBrakes());
			yield return null;
		}

	}
	void OnTriggerEnter (Collider col)
	{
		if(!EnterOnce)
		{
			Debug.Log("Tag is: "+col.tag);
			if(col.transform.CompareTag("Player"))
			{
				applyBrakes = true;
				Gameplay_Script_Handler.gsh.isBreakApply = true;
				StartCoroutine(applyingBrakes());		
				Gameplay_Script_Handler.gsh._hud.FireButtonActive();
				// Child 8 of the player's first child is used as the gun camera, and depth 4 draws
				// it over lower-depth cameras.
				player.transform.GetChild(0).GetChild(8).gameObject.SetActive(true);
				player.transform.GetChild(0).GetChild(8).gameObject.GetComponent<Camera>().depth=4;
				

				GameObject[] Canvases = GameObject.FindGameObjectsWithTag("EnemyCanvas");
				foreach(GameObject canvasObject in Canvases)
				{
					Debug.Log("First Go: "+canvasObject.name);
					Debug .Log("First: "+canvasObject.GetComponent<Canvas>().worldCamera);
					Debug.Log("Second: "+player.transform.GetChild(0).GetChild(8).gameObject.GetComponent<Camera>());
					canvasObject.GetComponent<Canvas>().worldCamera = player.transform.GetChild(0).GetChild(8).gameObject.GetComponent<Camera>();
					canvasObject.GetComponent<EnemyFacingBillboard>().m_Camera = player.transform.GetChild(0).GetChild(8).gameObject;
				}

				EnterOnce = true;
				StartCoroutine(HideButtons());
				MiniGun_FireScript_Handler.mfh.activeGunCamera = true;
				MiniGun_FireScript_Handler.mfh.activeTrainCross("green");

				int SelectedLevel = Gameplay_Script_Handler.gsh.selectedLevel_Prefs;
				
				// Level and wave are 1-based, so selectedLevel_Prefs 2 with wave 1 reads
				// level_Enemies[1], child 0.
				if(Gameplay_Script_Handler.gsh.level_Enemies[SelectedLevel-1].transform.GetChild(Gameplay_Script_Handler.gsh.currentEnemyWave-1).Find("EnemySoldier"))
				{
					Gameplay_Script_Handler.gsh.level_Enemies[SelectedLevel-1].transform.GetChild(Gameplay_Script_Handler.gsh.currentEnemyWave-1).Find("EnemySoldier").GetComponent<StartCountDownToAttack>().enabled = true;
					
				}
				
				if(Gameplay_Script_Handler.gsh.level_Enemies[SelectedLevel-1].transform.GetChild(Gameplay_Script_Handler.gsh.currentEnemyWave-1).Find("CustomTank"))
				{
					Gameplay_Script_Handler.gsh.level_Enemies[SelectedLevel-1].transform.GetChild(Gameplay_Script_Handler.gsh.currentEnemyWave-1).Find("CustomTank").GetComponent<StartCountDownToAttack>().enabled = true;

				}
				GameObject targetForMiniMapCamera =	GameObject.FindGameObjectWithTag("SoldierPlayer");
				
				// With no SoldierPlayer-tagged object, the minimap target stays unchanged.
				if(targetForMiniMapCamera)
				{
					Gameplay_Script_Handler.gsh.miniMap.GetComponent<MapCanvasController>().playerTransform = targetForMiniMapCamera.transform;
					
				}
				
				
			}
		}
	}
	
	IEnumerator HideButtons(){
		yield return new WaitForSeconds(0f);
		
		Gameplay_Script_Handler.gsh.hide_all_game_play_buttons ();
	}
}
