/*
 * Builds a small scene wired to the forest level's handler components, drives it through the stub
 * engine's clock, and yields what changed at each step. Step can deliver OnTriggerEnter to the
 * trigger object, then advances time, then compares a snapshot of every component's public fields
 * and every object's on/off state with the previous snapshot.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

// Does Unity's part for the forest level.
public static class ForestLevel {

	static GameObject Add (string name, bool active = true, GameObject parent = null) {
		GameObject child = new GameObject(name);
		child.SetActive(active);
		child.transform.SetParent(parent?.transform);
		return child;
	}

	public static IEnumerable<string> Run () {
		GameObject handlers = Add("Handlers");
		var gameplay = handlers.AddComponent<Gameplay_Script_Handler>();
		// Gameplay must hold the HUD, because MiniGun_FireScript_Handler reaches the fire button
		// only through Gameplay_Script_Handler.gsh._hud.
		var hud = gameplay._hud = handlers.AddComponent<HUD_Script_Handler>();
		var miniGun = handlers.AddComponent<MiniGun_FireScript_Handler>();
		hud.fireButton = Add("FireButton", false);
		hud.breakSound = Add("BrakeSound", false);
		gameplay.game_play_buttons = Add("Buttons", false);
		// These names matter: activeTrainCross turns on only the cross whose name equals the
		// colour it is given.
		miniGun.trainCross = new[] { Add("red", false), Add("green", false) };
		(gameplay.miniMap = Add("MiniMap")).AddComponent<MapCanvasController>();
		GameObject wave = Add("Wave", true, (gameplay.level_Enemies = new[] { Add("Level") })[0]);
		foreach(string enemy in new[] { "EnemySoldier", "CustomTank" })
			Add(enemy, true, wave).AddComponent<StartCountDownToAttack>().enabled = false;

		// Step looks up this Player tag to find the collider it passes with OnTriggerEnter.
		GameObject train = new GameObject("Train", "Player");
		train.AddComponent<Collider>();
		GameObject body = Add("Body", true, train);
		for(int i = 0; i < 8; i++)
			Add("Part", true, body);
		Add("GunCamera", false, body).AddComponent<Camera>();
		new GameObject("EnemyLabel", "EnemyCanvas").AddComponent<Canvas>().gameObject.AddComponent<EnemyFacingBillboard>();
		new GameObject("Soldier", "SoldierPlayer").AddComponent<Collider>();

		GameObject scene = Add("CutScene");
		Add("Camera", true, scene);
		Add("Cinematic", false, scene);
		var cutScene = scene.AddComponent<ForstLevelCutSceneScript>();
		cutScene.delay = 5f;
		cutScene.enemies = Add("Enemies", false);
		cutScene.jeep = Add("Jeep");
		cutScene.jeepdestroyed = Add("JeepDestroyed", false);
		cutScene.trainAmb = Add("TrainAmbience", false);
		GameObject trigger = Add("EnemyTrigger");
		trigger.AddComponent<EnemyActiveTriger>();

		string[] last = { };
		// What changed since the last step.
		string Step (float seconds, string enterer = null) {
			if(enterer != null)
				trigger.SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag(enterer).GetComponent<Collider>());
			Time.Advance(seconds);
			// A reference field prints as the target's name through ToString, as in
			// MiniMap.playerTransform Soldier, and Except drops duplicates, so the eight "Part on"
			// entries count once.
			string[] now = GameObject.scene.SelectMany(g => g.components.SelectMany(c => c.GetType().GetFields().Select(f => c.name + "." + f.Name + " " + f.GetValue(c))).Append(g.name + (g.activeSelf ? " on" : " off"))).ToArray();
			string changed = string.Join(", ", now.Except(last));
			last = now;
			return changed;
		}

		// Sets the static gsh and mfh that the other scripts read.
		handlers.SendMessage("Awake");
		trigger.SendMessage("Start");
		// This step is not yielded and only sets the baseline; while last is still empty, a
		// reported step would list every entry.
		Step(0f);
		scene.SendMessage("Start");
		yield return Step(0f);
		yield return Step(10f);
		yield return Step(5f, "SoldierPlayer");
		yield return Step(1f, "Player");
		gameplay.isBreakApply = false;
		yield return Step(2f, "Player");
	}

	static void Main () {
		foreach(string changed in Run())
			Debug.Log(Time.time + " s: " + changed);
	}
}
