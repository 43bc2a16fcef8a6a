/*
 * Tests game rules by opening a scene with text commands, then checking the output text, saved
 * PlayerPrefs values and scene objects. Each test seeds PlayerPrefs first, because the scenes read
 * the current level, the unlocks and the control scheme from there.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules the jobs rest on.
public class RuleTests : GameTest
{
	[Theory]
	[InlineData(1, false, true)]
	[InlineData(2, false, false)]
	[InlineData(2, true, true)]
	[InlineData(10, false, false)]
	[InlineData(10, true, true)]
	public void LevelButton_OpensOnlyUnlockedLevelsAndLevelOneAlways(int level, bool unlocked, bool opens)
	{
		// Level 1 has no unlock key set in any row, yet it opens; levels 2 and 10 open only when
		// their key is set.
		if (unlocked)
			PlayerPrefs.SetInt("Level" + level, 1);
		var output = Open("MainMenu", "click Level" + level);
		Assert.Equal(opens, output.Contains("scene: Truck"));
		// A refused click must leave the saved current level at 0.
		Assert.Equal(opens ? level : 0, Pref("Level"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	[InlineData(8)]
	[InlineData(9)]
	[InlineData(10)]
	public void Parking_UnlocksOnlyTheNextLevel(int level)
	{
		PlayerPrefs.SetInt("Level", level);
		Open("Truck", "enter Parking");
		// For level 10 no key from 2 to 10 may be set, since n never reaches 11.
		for (int n = 2; n <= 10; n++)
			Assert.Equal(n == level + 1 ? 1 : 0, Pref("Level" + n));
	}

	[Theory]
	[InlineData(1, 0.9f, 3, "Excellent!")]
	[InlineData(2, 0.4f, 2, "Satisfactory!")]
	[InlineData(3, 0.2f, 1, "Poor!")]
	[InlineData(4, 0.6f, 3, "Excellent!")]
	[InlineData(5, 0.35f, 2, "Satisfactory!")]
	[InlineData(6, 0.1f, 1, "Poor!")]
	[InlineData(7, 0.8f, 3, "Excellent!")]
	[InlineData(8, 0.45f, 2, "Satisfactory!")]
	[InlineData(9, 0.25f, 1, "Poor!")]
	[InlineData(10, 0.55f, 3, "Excellent!")]
	[InlineData(1, 0.5f, 0, null)]
	public void Rating_FollowsTheBandsAndIsSavedForTheLevel(int level, float fill, int stars, string text)
	{
		PlayerPrefs.SetInt("Level", level);
		// The scene is opened with no commands, so the health bar can be set before parking.
		Open("Truck");
		Get<Image>("HealthBar").fillAmount = fill;
		// Freezing time stops the bar from draining, so the level is rated on exactly the fill set
		// on the line above.
		Time.timeScale = 0;
		Type("enter Parking");
		// The stars are stored under the key FS plus the level, so level 4 is read from FS4.
		Assert.Equal(stars, Pref("FS" + level));
		Assert.Equal(text, Get<Text>("Expressions").text);
	}

	[Theory]
	[InlineData(1, "Straws", 90)]
	[InlineData(2, "Straws", 80)]
	[InlineData(3, "Straws", 80)]
	[InlineData(4, "Barrels", 120)]
	[InlineData(5, "Barrels", 100)]
	[InlineData(6, "Barrels", 100)]
	[InlineData(7, "Boxes", 130)]
	[InlineData(8, "Boxes", 130)]
	[InlineData(9, "Boxes", 120)]
	[InlineData(10, "Boxes", 70)]
	public void Level_CarriesItsCargoSetAndDrainsOverItsTime(int level, string set, int seconds)
	{
		PlayerPrefs.SetInt("Level", level);
		Open("Truck", "wait 10");
		foreach (var cargo in new[] { "Straws", "Barrels", "Boxes" })
			Assert.Equal(cargo == set, Active(cargo));
		// For level 1, after 10 of its 90 seconds the fill should be 1 - 10/90, about 0.889,
		// compared to three decimal places.
		Assert.Equal(1 - 10.0 / seconds, Get<Image>("HealthBar").fillAmount, 3);
	}

	[Theory]
	[InlineData(1, 4)]
	[InlineData(2, 4)]
	[InlineData(3, 3)]
	[InlineData(4, 3)]
	[InlineData(5, 6)]
	[InlineData(6, 6)]
	[InlineData(7, 6)]
	[InlineData(8, 6)]
	[InlineData(9, 6)]
	[InlineData(10, 6)]
	public void Level_OpensGameOverOnceFewerThanItsCargoCountRemain(int level, int count)
	{
		PlayerPrefs.SetInt("Level", level);
		Assert.DoesNotContain("GameOver", Open("Truck", "wait 0.1"));
		// The short wait lets the level load its cargo count before it is read.
		Assert.Equal(count, destroyer.RemBox);
		// Losing a single piece of cargo is enough to go below the count and open GameOver.
		Assert.Contains("scene: GameOver", Type("hit Cargo2 Ground"));
	}

	[Theory]
	[InlineData(1, "fenridex3")]
	[InlineData(2, "fenridex4")]
	[InlineData(3, "fenridex6")]
	[InlineData(4, "fenridex7")]
	[InlineData(5, "fenridex8")]
	[InlineData(6, "fenridex9")]
	[InlineData(7, "fenridex10")]
	[InlineData(8, "fenridex11")]
	[InlineData(9, "fenridex12")]
	[InlineData(10, "fenridex13")]
	public void OlderScreens_OpenEachLevelsSceneWhichSavesItsLevel(int level, string scene)
	{
		// Only the previous level's key is set, so level 1 sets Level0.
		PlayerPrefs.SetInt("Level" + (level - 1), 1);
		Assert.Contains("scene: " + scene, Open("Levels", "click Lev" + level));
		Assert.Equal(level, Pref("Level"));
		Assert.Contains("scene: " + scene, Open("GameOver", "click RestartR"));
	}

	[Theory]
	[InlineData("ButtonOption", 0, "ButtonsTick")]
	[InlineData("SelectSteering", 1, "SteeringTick")]
	[InlineData("SelectTilt", 2, "TiltTick")]
	public void Settings_SaveTheSchemeAndTickItOnOpening(string button, int controls, string tick)
	{
		// Seven is not a valid scheme, so a click that saves nothing would fail the check below.
		PlayerPrefs.SetInt("Controls", 7);
		Open("MainMenu", "click " + button);
		Assert.Equal(controls, Pref("Controls"));
		// Reopening the menu checks the tick marks that are drawn from the saved value.
		Open("MainMenu");
		foreach (var other in new[] { "ButtonsTick", "SteeringTick", "TiltTick" })
			Assert.Equal(other == tick, Active(other));
	}

	[Fact]
	public void Pause_ShowsOneAdPerPause()
	{
		var output = Open("Truck", "click Pause", "click Pause", "click Resume", "click Pause");
		// Three Pause clicks give only two ads, because the second click comes while the game is
		// already paused.
		Assert.Equal(2, Count(output, "ads: Unity ad shown"));
	}

	[Fact]
	public void Back_ShowsOneStartAppAdPerMenuVisit()
	{
		Assert.Equal(1, Count(Open("MainMenu", "click MenuManager.Back", "click MenuManager.Back"), "ads: StartApp ad shown"));
		// A new visit to the menu allows one more ad.
		Assert.Equal(1, Count(Open("MainMenu", "click MenuManager.Back"), "ads: StartApp ad shown"));
	}
}
