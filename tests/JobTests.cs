/*
 * Each test boots the game afresh with Start, drives it through Do with text commands such as
 * "click Type.Method", "key Escape", "trigger", "wait" and "slider", then checks what came of
 * them. The checks read the status line from Commands.Status or Do ("scene state | panels: ... |
 * cameras: ..."), whether named objects are active, audio and particle flags, stored prefs, and
 * console lines drained by Said. All tests share the engine's static object list, prefs and time
 * scale, so each one calls Start before anything else.
 */
using System.Linq;
using FluffyUnderware.Curvy.Controllers;
using FluffyUnderware.Curvy.Examples;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.Play;

namespace Tests {

	// One test a job of shared/JOBS.md.
	public class JobTests {

		[Fact]
		public void Start_ShowsTheMainMenu(){
			Start();
			// At start the menu scene is in state MENU, with only the main menu panel shown and
			// two cameras enabled.
			Assert.Equal("Menu MENU | panels: mainMenuObj | cameras: Orangemenucam Finish", Commands.Status());
			Assert.True(Shown("Train1"));
			Assert.Contains("Sample Studio ©", Engine.labels);
			Assert.False(Cursor.visible);
			Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
			// The persistent canvas must exist exactly once, not once per scene load.
			Assert.Single(Engine.objects, o => o.name == "Canvas(Clone)");
		}

		[Fact]
		public void MenuNavigation_WalksBackAndQuits(){
			Start();
			Assert.StartsWith("Menu HOWTOPLAY | panels: howToPlayObj |", Do("click GUIManager.OnHowToPlay"));
			// Escape from the how-to-play panel returns to the main menu.
			Assert.StartsWith("Menu MENU | panels: mainMenuObj |", Do("key Escape"));
			Assert.StartsWith("Menu TRAIN | panels: SelectTrain |", Do("click GUIManager.OnPlay"));
			Do("click GUIManager.Quit");
			Assert.True(Engine.quit);
		}

		[Fact]
		public void TrainShowroom_StepsThroughTheTrains(){
			Start();
			// Three steps up from Train1 reach Train4, and each step switches the showroom camera.
			// On the last train the lock is shown and the plus button is hidden.
			Assert.EndsWith("cameras: Yellowmenucam", Do("click GUIManager.OnPlay", "click GUIManager.TrainPlus", "click GUIManager.TrainPlus", "click GUIManager.TrainPlus"));
			Assert.True(Shown("Train4") && !Shown("Train1") && Shown("TrainLock"));
			Assert.False(Shown("TrainMenuPlus"));
			// Stepping back down ends on Train1, where the minus button hides in turn.
			Assert.EndsWith("cameras: Orangemenucam", Do("click GUIManager.TrainMinus", "click GUIManager.TrainMinus", "click GUIManager.TrainMinus"));
			Assert.True(Shown("Train1") && !Shown("TrainLock") && !Shown("TrainMenuMinus"));
			// Clicking a hidden button is refused with "hidden: <button>" instead of a status
			// line.
			Assert.StartsWith("hidden: GUIManager.TrainMinus", Do("click GUIManager.TrainMinus"));
			// From Train1 one step up gives Greenmenucam, the second train's camera.
			Assert.EndsWith("cameras: Greenmenucam", Do("click GUIManager.TrainPlus"));
		}

		[Fact]
		public void PickATrain_GoesToTheMissions(){
			Start();
			// Choosing train 3 records it as SelectedTrain and leads to the levels screen with an
			// AdMob interstitial.
			Assert.Equal("Menu LEVELS | panels: levelsObj | cameras: Finish", Do("click GUIManager.OnPlay", "click GUIManager.SelectTrain3"));
			Assert.Equal(3, GUIManager.Instance.SelectedTrain);
			Assert.Contains("AdMob: interstitial", Said());
		}

		[Fact]
		public void PickAMission_ShowsItsLevels(){
			Start();
			Do("click GUIManager.OnPlay", "click GUIManager.SelectTrain1");
			Assert.StartsWith("Menu LEVEL1 | panels: SelectLevel1 |", Do("click GUIManager.mission1"));
		}

		[Fact]
		public void StartALevel_PlaysTheChosenTrainsCarLevel(){
			Start();
			// Train 2, mission 1, level 1, which is a car level.
			ToLevel(2, 1, 1);
			Assert.StartsWith("Level1 GAME | panels: gameHUDObj |", Commands.Status());
			for (int level = 1; level <= 9; level++)
				Assert.True(Shown("L" + level + "trainbox2[3]") && !Shown("L" + level + "trainbox1[0]"));
			Assert.True(Shown("M1Level1") && Shown("RccCanvas") && Shown("RCCCam") && !Shown("Canvas"));
			// Starting the level plays two sound effects and silences the menu music.
			Assert.True(Get<AudioSource>("s1[5]").isPlaying && Get<AudioSource>("s1[1]").isPlaying);
			Assert.Equal(0f, Get<AudioSource>("m1[0]").volume);
			Assert.True(AutoTrainSttings.Instance.AutoTrain);
		}

		[Fact]
		public void CameraViews_EnableOneCamera(){
			// The stored unlock lets Level2 be clicked; without it the click returns "locked:".
			Start("levellocked2=2");
			ToLevel(1, 1, 2);
			// In a train level each camera button leaves only its own camera enabled, here
			// Sidecam.
			Assert.EndsWith("cameras: Sidecam", Do("click GUIManager.camera2"));
			Assert.True(Shown("Cam2") && !Shown("Cam1"));
		}

		[Fact]
		public void Pause_StopsTheTrainAndResumeRestarts(){
			Start();
			ToLevel(1, 1, 1);
			Assert.StartsWith("Level1 PAUSE | panels: pauseObj |", Do("key Escape"));
			Assert.StartsWith("Level1 GAME | panels: gameHUDObj |", Do("click GUIManager.OnResume"));
			// The game-over sound is played first so the pause button has something to stop.
			Get<AudioSource>("GameOver").Play();
			Do("click GameOver.PauseButton");
			Assert.False(Get<SplineController1>("Car1Front").enabled);
			Assert.False(Get<AudioSource>("GameOver").isPlaying);
			Do("click GameOver.ReumeButton");
			Assert.True(Get<SplineController1>("Car1Front").enabled && Get<AudioSource>("GameOver").isPlaying);
			// A restart reloads the level, so a new LevelManager instance must replace the old
			// one.
			LevelManager before = LevelManager.Instance;
			Do("click GUIManager.OnRestart");
			Assert.NotSame(before, LevelManager.Instance);
		}

		[Fact]
		public void LevelComplete_UnlocksTheNextLevel(){
			Start();
			ToLevel(1, 1, 1);
			// At 3.9 s after the trigger the unlock is not stored yet. By 4.1 s the level is
			// complete with levellocked2 = 2, so completion falls between the two.
			Do("trigger levelCompleteTrigger Player", "wait 3.9");
			Assert.Equal(0, PlayerPrefs.GetInt("levellocked2"));
			Assert.StartsWith("Level1 LEVELCOMPLETE", Do("wait 0.2"));
			Assert.Equal(2, PlayerPrefs.GetInt("levellocked2"));
			Assert.False(Shown("level2lock"));
			Assert.Contains("Unity Ads: interstitial", Said());
			// The short wait lets the requested scene load run before the status is read.
			Assert.StartsWith("Menu LEVEL1 | panels: SelectLevel1 |", Do("click GUIManager.OnNextLevel", "wait 0.02"));
		}

		[Fact]
		public void GameOver_ShowsItsPanel(){
			Start();
			ToLevel(1, 1, 1);
			Assert.StartsWith("Level1 GAMEOVER | panels: gameOverObj |", Do("click GUIManager.GameOver"));
			Assert.Contains("Heyzap: interstitial", Said());
			// Game over also keeps the menu music at zero volume.
			Assert.Equal(0f, Get<AudioSource>("m1[0]").volume);
		}

		[Fact]
		public void MainMenu_FromALevelClearsTheChoices(){
			Start();
			ToLevel(1, 1, 1);
			// The main menu is reached through the loading scene, which the status shows until the
			// wait.
			Assert.StartsWith("Loading LOADING", Do("click GUIManager.OnMainMenu"));
			Assert.StartsWith("Menu MENU | panels: mainMenuObj |", Do("wait 0.02"));
			Assert.False(GUIManager.Instance.MissionNumber1);
			Assert.Equal(0, GUIManager.Instance.level1);
			// Returning to the menu clears the mission and level choices and still leaves one
			// canvas.
			Assert.Single(Engine.objects, o => o.name == "Canvas(Clone)");
		}

		[Fact]
		public void CarParking_HandsOnToTheNextCar(){
			Start();
			ToLevel(1, 1, 1);
			// Parking at the first spot stops car[0] and hands control, engine and camera to
			// car[1].
			Do("trigger LevelComplete EndPoint1");
			RCCCarControllerV2 parked = Get<RCCCarControllerV2>("car[0]"), next = Get<RCCCarControllerV2>("car[1]");
			Assert.False(parked.canControl || parked.engineRunning);
			Assert.True(next.canControl && next.engineRunning);
			Assert.Same(next.transform, Get<RCCCarCamera>("MainCamera").playerCar);
			// Both parking markers are hidden at once, and the second appears only after 2 s.
			Assert.False(Shown("parking1") || Shown("parking2"));
			Do("wait 2");
			Assert.True(Shown("parking2"));
		}

		[Fact]
		public void TrainDriving_RunsAndBrakes(){
			Start("levellocked2=2");
			ToLevel(1, 1, 1);
			TrainCarManager1 first = Get<TrainCarManager1>("Car1"), second = Get<TrainCarManager1>("Car2");
			float start = first.Position;
			Do("wait 1");
			// In 1 s the front car advances 0.9 units, checked to one decimal, and keeps 11 units
			// ahead of the second car.
			Assert.Equal(start + 0.9f, first.Position, 1);
			Assert.Equal(11f, first.Position - second.Position, 2);
			// One second of braking brings the train to rest, and it then stays put for a further
			// second.
			Do("click GameOver.Break", "wait 1");
			float braked = first.Position;
			Do("wait 1");
			Assert.Equal(braked, first.Position, 3);
			Do("click GameOver.NoBreak");
			// Releasing the brake moves the train again with no wait in between.
			Assert.NotEqual(braked, first.Position);
			Do("axis Vertical 0.5");
			// A vertical axis of 0.5 is expected to give a motor speed of 15.
			Assert.Equal(15f, Get<MotorController>("MotorController").Speed);
		}

		[Fact]
		public void TrackHeight_LiftsByTheMetadata(){
			Start();
			ToLevel(1, 1, 1);
			// At the start of the track the metadata lifts the controller to a height of 2.
			Assert.Equal(2f, Find("MetaDataController").transform.position.y, 3);
		}

		[Fact]
		public void JunctionSlider_SetsUseJunction(){
			Start();
			ToLevel(1, 1, 1);
			MDJunctionControl junction = Get<MDJunctionControl>("TrackPoint0");
			// A slider value of 2 clears UseJunction, and the drag-exit handler sets it again and
			// snaps the slider to 1.
			Do("slider sliderturn 2");
			Assert.False(junction.UseJunction);
			Do("click MDJunctionControl.DragExit");
			Assert.True(junction.UseJunction);
			Assert.Equal(1f, Get<Slider>("sliderturn").value);
		}

		[Fact]
		public void TrafficSignals_SwitchTheLights(){
			Start();
			ToLevel(1, 1, 1);
			// The effect is stopped first so the assertion shows the trigger restarted it.
			Get<AudioSource>("s1[5]").Stop();
			Do("trigger TrafficSignal Respawn");
			Assert.True(Find("TrafficSignal").GetComponent<TrafficSignal>().Red.activeSelf && Get<AudioSource>("s1[5]").isPlaying);
			// The red signal turns off AutoTrain and mutes effect five.
			Do("trigger TrafficSignal red");
			Assert.False(AutoTrainSttings.Instance.AutoTrain);
			Assert.True(Get<AudioSource>("s1[5]").mute);
			Do("trigger TrafficSignalGreen green");
			TrafficSignalGreen green = Get<TrafficSignalGreen>("TrafficSignalGreen");
			Assert.True(green.Green.activeSelf && !green.Red.activeSelf && Get<AudioSource>("s1[3]").isPlaying);
		}

		[Fact]
		public void HoldSlider_PopsUpForFourSeconds(){
			Start();
			ToLevel(1, 1, 1);
			// The hold slider pops up on the trigger and is hidden again after 4 s.
			Do("trigger SliderPopUp Respawn");
			Assert.True(Shown("HoldSlider"));
			Do("wait 4");
			Assert.False(Shown("HoldSlider"));
		}

		[Fact]
		public void Horn_PlaysEffectFive(){
			Start();
			// The horn works from the main menu too, with no level loaded.
			Do("click GUIManager.Horn");
			Assert.True(Get<AudioSource>("s1[5]").isPlaying);
		}

		[Fact]
		public void Purchases_UnpaidUnlockNothing(){
			Start();
			// Unpaid purchases store no prefs, and since ads are not removed, train selection
			// still shows AdMob.
			Do("click GUIManager.RemoveAdds", "click GUIManager.unlocklevel", "click GUIManager.unlocktrains");
			Assert.Empty(Engine.prefs);
			Assert.Contains("Purchase failed: unlocklevels", Said());
			Do("click GUIManager.OnPlay", "click GUIManager.SelectTrain1");
			Assert.Contains("AdMob", Said());
		}

		[Fact]
		public void RateUsAndMoreGames_OpenTheStore(){
			Start();
			// Each button opens a store page, and the logged addresses name the three app ids.
			Do("click GUIManager.Rateus", "click GUIManager.Add1", "click GUIManager.Add2");
			string said = Said();
			Assert.Contains("id=com.example.trainsim", said);
			Assert.Contains("id=com.example.bikestunt", said);
			Assert.Contains("id=com.example.carstunt", said);
		}

		[Fact]
		public void SoundSetting_ZeroPausesAllAudio(){
			// A stored sound setting of 0 and a zero time scale are in place before the level.
			// Starting the level pauses all audio and restores the time scale to 1.
			Start("Soundonoff=0");
			Time.timeScale = 0;
			ToLevel(1, 1, 1);
			Assert.True(AudioListener.pause);
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void BackButton_ShowsTheAdThenQuits(){
			Start();
			// The first Escape on the main menu only opens the quit panel. After show, the back ad
			// is displayed and the game keeps running.
			Assert.StartsWith("Menu QUIT ", Do("key Escape"));
			Do("show");
			Assert.Contains("StartApp: back ad", Said());
			Assert.False(Engine.quit);
			// A second Escape and show on the quit panel ends the game.
			Do("key Escape", "show");
			Assert.True(Engine.quit);
		}

		[Fact]
		public void TimeString_PadsMinutesAndSeconds(){
			Start();
			ToLevel(1, 1, 1);
			// 125 s is 2 minutes 5 seconds, each part padded to two digits.
			Assert.StartsWith("02:05\n", Do("click ScoreManager.GetTimeString 125"));
		}

		[Fact]
		public void WaterTile_HandsItselfToTheReflection(){
			Start();
			ToLevel(1, 1, 1);
			// The water tile hands its own transform to both water parts on Water, and the camera
			// it passes is enabled.
			PlanarReflection reflection = Get<PlanarReflection>("Water");
			Assert.Same(Find("WaterTile").transform, reflection.tile);
			Assert.Same(Find("WaterTile").transform, Get<WaterBase>("Water").tile);
			Assert.True(reflection.cam.enabled);
		}

		[Fact]
		public void Effects_EmitQueueAndFollow(){
			Start();
			ToLevel(1, 1, 1);
			ParticleSystem particles = Get<ParticleSystem>("REmitter");
			Assert.True(particles.isPlaying);
			int frames = 0;
			// The counter carries on across both loops: the emitter must stop within 40 to 560
			// frames and start again before 1300 frames in all.
			while (particles.isPlaying && frames++ < 600)
				Engine.Frame();
			Assert.InRange(frames, 40, 560);
			while (!particles.isPlaying && frames++ < 1300)
				Engine.Frame();
			Assert.True(particles.isPlaying);
			Material[] materials = Get<Renderer>("SetRenderQueue").sharedMaterials;
			// The two materials are expected in queues 3001 and 3002, one after the other.
			Assert.Equal(new[] { 3001, 3002 }, materials.Select(m => m.renderQueue));
			Transform target = Find("Car1Front").transform;
			Do("show");
			// After show, the follow target sits at twice the front car's height.
			Assert.Equal(target.position.y * 2, Find("SmoothFollowTarget").transform.position.y);
		}
	}
}
