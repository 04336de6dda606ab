/*
 * Runs ForestLevel once and checks the change lists it yields: the three cut-scene steps, the
 * player's first entry setting up the fight, and the brake release.
 */
using System.Collections.Generic;
using Xunit;

public class ForestLevelTests {

	/// <summary>
	/// The field is static, so all tests share one run of five results; entries 3 and 4 come from
	/// the two Player entries.
	/// </summary>
	static List<string> changes = new(ForestLevel.Run());

	[Fact]
	public void CutSceneDestroysTheJeepThenStartsPlay () {
		Assert.Equal(new[] { "Cinematic on, Enemies on", "Jeep off, JeepDestroyed on", "Buttons on, CutScene off, Enemies off, TrainAmbience on" }, changes.GetRange(0, 3));
	}

	[Fact]
	public void OnlyThePlayersFirstEntrySetsUpTheFight () {
		Assert.Equal("Handlers.isBreakApply True, Handlers.brakesApplied True, Handlers.activeGunCamera True, FireButton on, BrakeSound on, Buttons off, green on, "
			+ "MiniMap.playerTransform Soldier, EnemySoldier.enabled True, CustomTank.enabled True, GunCamera.depth 4, GunCamera on, "
			+ "EnemyLabel.worldCamera GunCamera, EnemyLabel.m_Camera GunCamera, EnemyTrigger.EnterOnce True, EnemyTrigger.applyBrakes True", changes[3]);
	}

	[Fact]
	public void BrakesReleaseAtTheNextPassOnceIsBreakApplyTurnsFalse () {
		Assert.Equal("Handlers.isBreakApply False, Handlers.brakesApplied False, FireButton off, EnemyTrigger.applyBrakes False", changes[4]);
	}
}
