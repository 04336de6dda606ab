/*
 * Shows the enemies and the second child at start. After ten seconds it swaps the jeep for its
 * destroyed version, waits delay more seconds, hides the enemies, tells the gameplay handler to
 * start, enables trainAmb and then deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class ForstLevelCutSceneScript : MonoBehaviour {

	public float delay;
	public GameObject enemies, jeepdestroyed, jeep, trainAmb;
	void Start () {
		enemies.SetActive(true);
		transform.GetChild(1).gameObject.SetActive(true);

		StartCoroutine(CutSceneOff());
	}
	IEnumerator CutSceneOff()	{
		yield return new WaitForSeconds (10.0f);
		jeepdestroyed.SetActive (true);
		jeep.SetActive (false);
		yield return new WaitForSeconds (delay);
		enemies.SetActive(false);
		Gameplay_Script_Handler.gsh.GameStartAfterCutScene ();
		trainAmb.SetActive (true);
		gameObject.SetActive(false);
	}
}
public class hell
{
	public string s;
}
