/*
 * Re-equips one Terrorist through NumericalFactory after each change of mode, round count and
 * elite arguments, and checks the stat fields it writes. The ai level of 50 feeds into
 * hitPlayRandom, and the closing check pins ToolsR.Distance2Pos to the ground plane.
 */
using UnityEngine;
using Xunit;

[Collection("Game")]
public class BalanceTests
{
	[Fact]
	public void FactorySetsUpATerroristForEachMode()
	{
		GameFixture.FirstStart();
		GameR.modeManager.setCurMode(GameMode.CompetitiveMode);
		GangsterQModeManager.ai = 50;
		Terrorist t = new GameObject("Terrorist").AddComponent<Terrorist>();
		t.gtType = GangsterType.M4;
		NumericalFactory.EquipZombieNumerical(t, false);
		Assert.Equal(1f, t.attackforce);
		Assert.Equal(100f, t.blood);
		Assert.Equal(1f, t.defense);
		Assert.Equal(50f, t.roleAi);
		Assert.Equal(0.10f, t.hitPlayRandom);
		Assert.InRange(t.attackTimeInterval, 0.15f, 0.20f);

		// Five added rounds move the competitive stats to a later tier: attack rises into 2–9 and
		// hitPlayRandom becomes 0.15 + 0.006 × 50 = 0.45.
		for (int i = 0; i < 5; i++)
			GameR.gameManager.AddYDCount();
		NumericalFactory.EquipZombieNumerical(t, false);
		Assert.InRange(t.attackforce, 2f, 9f);
		Assert.Equal(0.15f + 0.006f * 50, t.hitPlayRandom);

		GameR.modeManager.setCurMode(GameMode.KnifeMode);
		NumericalFactory.EquipZombieNumerical(t, false);
		Assert.InRange(t.attackforce, 10f, 24f);
		Assert.Equal(0.3f, t.attackTimeInterval);
		// In knife mode the same ai of 50 gives 0.4 + 0.002 × 50 = 0.5.
		Assert.Equal(0.4f + 0.002f * 50, t.hitPlayRandom);

		NumericalFactory.EquipZombieEliteModeNumerical(t, false, 1, 2);
		Assert.Equal(0.066f, t.attackTimeInterval);
		Assert.InRange(t.hitPlayRandom, 0.2f, 0.4f);
		// The two points differ by 3, 5 and 4 on x, y and z. A result of 5 rather than √50 ≈ 7.07
		// shows the y difference is left out.
		Assert.Equal(5f, ToolsR.Distance2Pos(new Vector3(0, 5, 0), new Vector3(3, 0, 4)));
	}
}
