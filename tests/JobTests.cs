/*
 * Each test loads a scene through GameTest.Open, types commands with Type, and checks objects,
 * saved prefs, Time.timeScale, AudioListener.volume or the printed lines. Open starts the scene
 * fresh, while Type goes on in the loaded one. Click, slide, enter, hit, drive and key add one 0.1
 * s frame each and waits round to whole frames, so timed checks bracket a threshold with frame
 * counts. Scene names follow Example.Register.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job in shared/JOBS.md, in its order.
public class JobTests : GameTest
{
	[Fact]
	public void Splash_ShowsTheInterstitialInUnscaledTimeThenOpensTheMenu()
	{
		// After 18 frames AdMob has started but the interstitial isn't shown yet.
		var output = Open("Splash", "wait 1.8");
		Assert.Contains("ads: AdMob started", output);
		Assert.DoesNotContain("interstitial", output);
		// With timeScale 0, deltaTime stays 0, so the interstitial appearing within 4 more frames
		// (2.2 s in all) shows the splash counts unscaled time.
		Time.timeScale = 0;
		Assert.Equal(1, Count(Type("wait 0.4"), "ads: AdMob interstitial shown"));
		Assert.Contains("scene: MainMenu", Type("wait 3"));
	}

	[Fact]
	public void TitlePanel_PlayBackExitAndTheStorePages()
	{
		Open("MainMenu", "click MenuManager.Play");
		Assert.True(Active("LevelSelection"));
		Assert.False(Active("MainPanel"));
		// Next is set to 1 so the following check shows these clicks clear it.
		PlayerPrefs.SetInt("Next", 1);
		var output = Type("click MenuManager.Back", "click RateUs", "click MenuManager.More");
		Assert.True(Active("MainPanel"));
		Assert.False(Active("LevelSelection"));
		Assert.Equal(0, Pref("Next"));
		Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.struct.tractor.drive.simulator.farminggame", output);
		Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=ZenvaTro&hl=en", output);
		PlayerPrefs.SetInt("Next", 1);
		Assert.Contains("quit", Type("click MenuManager.Exit"));
		Assert.Equal(0, Pref("Next"));

		// Next at 1 when the menu loads opens level selection, though loading the menu also clears
		// Next, as a later test checks.
		PlayerPrefs.SetInt("Next", 1);
		Open("MainMenu");
		Assert.True(Active("LevelSelection"));
		Assert.False(Active("MainPanel"));
	}

	[Fact]
	public void LevelSelection_FollowsTheUnlockFlagsAndStartsTheLevel()
	{
		// The buttons follow the flags frame by frame: Level2 set later takes effect after one
		// more frame.
		Open("MainMenu", "wait 0.1");
		Assert.False(Get<Button>("BLevel2").interactable);
		PlayerPrefs.SetInt("Level2", 1);
		Type("wait 0.1");
		Assert.True(Get<Button>("BLevel2").interactable);
		Assert.False(Get<Button>("BLevel3").interactable);
		GameObject loading = Obj("LoadingPanel"), text = Obj("LevelsText");
		// With no class prefix, Click takes the first script with a public method Level2; Level
		// becomes 2 and Truck, which runs the saved Level, opens.
		Assert.Contains("scene: Truck", Type("click Level2"));
		Assert.Equal(2, Pref("Level"));
		Assert.True(loading.activeSelf);
		Assert.Equal("Level 2", text.GetComponent<Text>().text);
	}

	[Fact]
	public void Stars_ShowEachLevelsSavedRating()
	{
		// FS1 = 2 lights Star1 and Star2, FS10 = 3 lights Star28 to Star30; level 2 has no rating,
		// so Star4 stays off.
		PlayerPrefs.SetInt("FS1", 2);
		PlayerPrefs.SetInt("FS10", 3);
		Open("MainMenu", "wait 0.1");
		Assert.True(Active("Star1") && Active("Star2"));
		Assert.False(Active("Star3"));
		Assert.True(Active("Star28") && Active("Star29") && Active("Star30"));
		Assert.False(Active("Star4"));
	}

	[Fact]
	public void Settings_SaveTheControlSchemeAndTheMusicVolume()
	{
		// SelectSteering saves Controls = 1 and slide saves MusicVol; the second load shows both
		// are read back at start.
		Open("MainMenu", "click SelectSteering", "slide 0.4");
		Assert.Equal(1, Pref("Controls"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("MusicVol"));
		Open("MainMenu", "wait 0.1");
		Assert.True(Active("SteeringTick"));
		Assert.False(Active("ButtonsTick") || Active("TiltTick"));
		Assert.Equal(0.4f, Get<Slider>("MusicSlider").value);
		Assert.Equal(0.4f, Get<AudioSource>("MainmenuSound").volume);
	}

	[Fact]
	public void Next_IsClearedWhenTheMenuStartsAndWhenFocusIsLost()
	{
		PlayerPrefs.SetInt("Next", 1);
		Open("MainMenu");
		Assert.Equal(0, Pref("Next"));
		PlayerPrefs.SetInt("Next", 1);
		Type("focus true");
		Assert.Equal(1, Pref("Next"));
		Type("focus false");
		Assert.Equal(0, Pref("Next"));
	}

	[Fact]
	public void BackKey_ShowsThePreloadedAdThenQuits()
	{
		// The first Escape uses the one preloaded back ad; the second finds none and quits.
		var output = Open("MainMenu", "key Escape");
		Assert.Contains("ads: StartApp back ad loaded", output);
		Assert.Contains("ads: StartApp back ad shown", output);
		Assert.False(Engine.Quit);
		Assert.Contains("quit", Type("key Escape"));
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void OlderMenu_SettingsOpensTheSteeringChoice()
	{
		// The MainMenu prefix picks the OnGUI script, not MenuManager; a frame later its
		// SettingsPanel box is drawn, and its touche button saves Steering = 2.
		Open("MainMenu", "click MainMenu.Settings", "wait 0.1");
		Assert.Contains(Get<MainMenu>("MainMenu").SettingsPanel, Engine.Boxes);
		Assert.Contains("scene: Levels", Type("click touche"));
		Assert.Equal(2, Pref("Steering"));
		Assert.Contains("scene: Levels", Open("MainMenu", "click MainMenu.Play"));
		Assert.Contains("quit", Open("MainMenu", "click MainMenu.Exit"));
	}

	[Fact]
	public void OlderLevelSelect_OpensUnlockedLevelsAndDrawsLocks()
	{
		// With no prefs Lev2 is locked, so the scene stays and Lock2 is drawn; Lev1 opens
		// fenridex3, level 1.
		Open("Levels", "click Lev2");
		Assert.Equal("Levels", Engine.Scene);
		Assert.Contains(Get<Levels>("Levels").Lock2, Engine.Boxes);
		Assert.Contains("scene: fenridex3", Type("click Lev1"));
		Assert.Contains("scene: MainMenu", Open("Levels", "click BackBR"));
	}

	[Fact]
	public void GameOverScreen_RestartsTheSavedLevelOrOpensTheMenu()
	{
		PlayerPrefs.SetInt("Level", 3);
		Assert.Contains("scene: fenridex6", Open("GameOver", "click RestartR"));
		Assert.Contains("scene: MainMenu", Open("GameOver", "click MainMenuR"));
	}

	[Fact]
	public void IntersAd_ShowsOneInterstitialAfterTwoSeconds()
	{
		// 18 frames show no ad, 22 show one, and 42 still show only one.
		Assert.DoesNotContain("interstitial", Open("GameOver", "wait 1.8"));
		Assert.Contains("ads: AdMob interstitial shown", Type("wait 0.4"));
		Assert.DoesNotContain("interstitial", Type("wait 2"));
	}

	[Fact]
	public void LevelComplete_ReturnsToTheMenuAfterEightSeconds()
	{
		// 79 frames stay, 81 leave: the switch comes at 8 s.
		Assert.DoesNotContain("scene: MainMenu", Open("LevelComplete", "wait 7.9"));
		Assert.Contains("scene: MainMenu", Type("wait 0.2"));
	}

	[Fact]
	public void LevelSetUp_ShowsOnlyTheLevelAndPlacesTheTruckOnce()
	{
		// fenridex6 saves Level 3, shows only Map3 and puts the truck on Start3 at (30, 0, 15);
		// after drive and two more frames the truck stays where it was driven, so placement isn't
		// repeated.
		Open("fenridex6", "wait 0.1");
		Assert.Equal(3, Pref("Level"));
		Assert.True(Active("Map3"));
		Assert.False(Active("Map1") || Active("Map4"));
		Assert.Equal(Obj("Start3").transform.position, Obj("Truck").transform.position);
		Assert.Equal(Obj("Start3").transform.rotation, Obj("Truck").transform.rotation);
		Assert.True(Active("Straws"));
		Type("drive 1 2 0 5", "wait 0.2");
		Assert.Equal(new Vector3(1, 0, 2), Obj("Truck").transform.position);
	}

	[Fact]
	public void TimeBar_EmptyMeansGameOver()
	{
		// Level 10's bar hasn't run out after 690 frames (69 s) but has after 702 (70.2 s).
		PlayerPrefs.SetInt("Level", 10);
		Open("Truck", "wait 69");
		Assert.False(Active("GameOverPanel"));
		Type("wait 1.2");
		Assert.Equal(0, Get<Image>("HealthBar").fillAmount);
		Assert.True(Active("GameOverPanel"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Parking_FinishesTheLevel()
	{
		PlayerPrefs.SetInt("Level", 1);
		var output = Open("Truck", "enter Parking", "wait 0.3");
		Assert.Equal(1, Pref("Level2"));
		Assert.True(Active("LevelCompletePanel"));
		Assert.False(Active("RCCCanvas"));
		Assert.Equal(1, Count(output, "ads: Unity ad shown"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(3, Pref("FS1"));
		Assert.Equal("Excellent!", Get<Text>("Expressions").text);
	}

	[Fact]
	public void LostCargo_OpensTheGameOverPanel()
	{
		PlayerPrefs.SetInt("Level", 1);
		var output = Open("Truck", "hit Luggage GameOverZone", "wait 0.3");
		Assert.Equal(1, Count(output, "ads: Heyzap ad shown"));
		Assert.True(Active("GameOverPanel"));
		Assert.False(Active("RCCCanvas"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void CargoPieces_AreCountedOnceAndTheLossOpensGameOver()
	{
		PlayerPrefs.SetInt("Level", 1);
		Open("Truck");
		// The same piece touching Ground twice is counted once; the frame after opens GameOver.
		var ground = new Collision(Obj("Ground"));
		Obj("Cargo1").SendMessage("OnCollisionEnter", ground);
		Obj("Cargo1").SendMessage("OnCollisionEnter", ground);
		Assert.Equal(3, destroyer.RemBox);
		Assert.Contains("scene: GameOver", Type("wait 0.1"));
	}

	[Fact]
	public void Hud_PauseResumeGearSteeringCameraAndLinks()
	{
		var output = Open("Truck", "click Pause");
		Assert.True(Active("PausePanel"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, Count(output, "ads: Unity ad shown"));
		Type("click Resume");
		Assert.False(Active("PausePanel"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);

		Type("click GearChange");
		Assert.Equal("ReverseSprite", Get<Image>("GearChangeButton").sprite.name);
		Assert.True(Get<Button>("Reverse").interactable && Get<Image>("Reverse").enabled);
		Assert.False(Get<Button>("Race").interactable || Get<Image>("Race").enabled);
		Type("click GearChange", "wait 0.1");
		Assert.Equal("RaceSprite", Get<Image>("GearChangeButton").sprite.name);

		var car = Get<RCCCarControllerV2>("Truck");
		// Settings steps the steering: wheel first, then neither wheel nor tilt, then tilt.
		Assert.True(car.steeringWheelControl);
		Type("click Settings");
		Assert.False(car.steeringWheelControl || car.useAccelerometerForSteer);
		Type("click Settings");
		Assert.True(car.useAccelerometerForSteer);

		Assert.Equal(20, Get<RCCCarCamera>("Camera").distance);
		Type("click CameraPlus");
		Assert.Equal(10, Get<RCCCarCamera>("Camera").distance);
		Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=Example+Studio", Type("click AsianTruck"));
	}

	[Fact]
	public void Hud_RestartMainMenuAndNext()
	{
		// Restart reloads Truck; MainMenu shows the loading panel and the title panel; Next opens
		// the menu on level selection.
		Assert.Contains("scene: Truck", Open("Truck", "click Restart"));
		var loading = Obj("LoadingPanel");
		Assert.Contains("scene: MainMenu", Type("click MainMenu"));
		Assert.True(loading.activeSelf);
		Assert.False(Active("LevelSelection"));
		Open("Truck", "click Next");
		Assert.Equal("MainMenu", Engine.Scene);
		Assert.True(Active("LevelSelection"));
	}

	[Theory]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	[InlineData(8)]
	[InlineData(9)]
	public void DropZone_FreezesTheTruckAndCompletesTheLevel(int level)
	{
		// Levels 5 to 9 are fenridex8 to fenridex12, the only scenes with a DropZone.
		Open("fenridex" + (level + 3));
		var truck = Get<Rigidbody>("Truck");
		Assert.Contains("scene: LevelComplete", Type("enter DropZone"));
		Assert.Equal(1, Pref("Level" + level));
		Assert.True(truck.isKinematic);
	}

	[Fact]
	public void FailMarker_IsSetByTheTractor()
	{
		// comp is static and the shared setup doesn't reset it, so it is cleared here first.
		Levelfail.comp = false;
		Open("Truck", "hit Levelfail Ground");
		Assert.False(Levelfail.comp);
		Type("hit Levelfail Truck");
		Assert.True(Levelfail.comp);
	}

	[Fact]
	public void Gate_OpensWhenTheTractorEntersItsTrigger()
	{
		Open("Truck", "wait 0.2");
		Assert.False(Get<Animation>("Gate").isPlaying);
		Type("enter GateTrigger");
		Assert.True(Get<Animation>("Gate").isPlaying);
	}

	[Fact]
	public void CargoFreeze_OnceTheVehicleStops()
	{
		// Only Cargo1 has Stoprotation; it freezes once the truck's speed is 0.
		Open("Truck", "drive 0 0 0 5");
		Assert.False(Get<Rigidbody>("Cargo1").isKinematic);
		Type("drive 0 0 0 0");
		Assert.True(Get<Rigidbody>("Cargo1").isKinematic);
	}

	[Fact]
	public void MinimapMarker_FollowsTheTractorAtHeightSixty()
	{
		// The marker follows the truck at (12, 60, 34) with the truck's rotation.
		Open("Truck", "drive 12 34 90 5");
		Assert.Equal(new Vector3(12, 60, 34), Obj("TractorPoint").transform.position);
		Assert.Equal(Obj("Truck").transform.rotation, Obj("TractorPoint").transform.rotation);
	}

	[Fact]
	public void Wheel_CopiesItsTyresRotation()
	{
		// 45 degrees makes the Tyre's rotation differ from identity, so equality shows the Wheel
		// really copied it.
		Open("Truck", "drive 0 0 45 5");
		Assert.NotEqual(Quaternion.identity, Obj("Tyre").transform.rotation);
		Assert.Equal(Obj("Tyre").transform.rotation, Obj("Wheel").transform.rotation);
	}
}
