/*
 * Each case sets up one rule or branch, either through the menus or by setting fields, prefs and
 * statics directly, then checks its single outcome. Theories run one rule over a table of states,
 * buttons, levels or numbers, and several rows repeat a job test's check at other values. Like the
 * job tests, every case starts the game afresh because engine state is static. The one test that
 * sets Store.paid, a static that Start does not reset, clears it again in a finally block.
 */
using System.Linq;
using FluffyUnderware.Curvy.Controllers;
using FluffyUnderware.Curvy.Examples;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests {

	// The rules and branches the jobs rest on.
	public class RuleTests {

		[Theory]
		[InlineData("TRAIN", "MENU")]
		[InlineData("LEVELS", "MENU")]
		[InlineData("LEVEL1", "LEVELS")]
		[InlineData("LEVEL2", "LEVELS")]
		[InlineData("LEVEL3", "LEVELS")]
		[InlineData("QUIT", "MENU")]
		[InlineData("PAUSE", "GAME")]
		public void BackKey_InEachState(string from, string to){
			Start();
			// Jumps straight into the state by parsing its enum name, so one Escape shows where
			// each state leads back to.
			GameManager.Instance.mainstate = (GameManager.MainStates)System.Enum.Parse(typeof(GameManager.MainStates), from);
			Assert.StartsWith("Menu " + to + " ", Do("key Escape"));
		}

		[Theory]
		[InlineData("OnNoQuit", "MENU")]
		[InlineData("missioncancel", "TRAIN")]
		[InlineData("levelcancel", "LEVELS")]
		public void CancelButtons_GoBack(string button, string state){
			Start();
			Assert.StartsWith("Menu " + state + " ", Do("click GUIManager." + button));
		}

		[Fact]
		public void MenuButton_ShowsTheRewardedVideoOnlyFromTheLevelsOrTrainScreen(){
			Start();
			Do("click GUIManager.menu");
			Assert.DoesNotContain("AppLovin", Said());
			Do("click GUIManager.OnPlay", "click GUIManager.SelectTrain1");
			// Drops the output of the train selection, whose AdMob ad would otherwise be counted.
			Said();
			Assert.StartsWith("Menu MENU ", Do("click GUIManager.menu"));
			// From the levels screen the menu button returns to MENU and shows a rewarded video,
			// which it does not do from the main menu.
			Assert.Contains("AppLovin: rewarded video", Said());
		}

		[Theory]
		[InlineData("ShowUnityHeyzappAddmobStartapp", "Unity Ads")]
		[InlineData("ShowStartappSplashApplovin", "StartApp")]
		[InlineData("ShowApLovinRewardedVideo", "AppLovin")]
		public void Ads_StopAtTheFirstNetworkThatShows(string show, string network){
			Start();
			// Empties the startup output so only what the ad call logs is checked.
			Said();
			Do("click AdsManager." + show);
			string said = Said();
			Assert.StartsWith(network + ": ", said);
			// Exactly one logged line means the chain stopped at the first network that showed.
			Assert.Single(said.Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
		}

		[Fact]
		public void Lock_CoversItsButton(){
			Start();
			Do("click GUIManager.OnPlay", "click GUIManager.SelectTrain1", "click GUIManager.mission1");
			// A locked level reports "locked: <button>", and so does train 2 from the showroom.
			Assert.StartsWith("locked: GUIManager.Level2", Do("click GUIManager.Level2"));
			Assert.StartsWith("locked: GUIManager.SelectTrain2", Do("click GUIManager.OnPlay", "click GUIManager.TrainPlus", "click GUIManager.SelectTrain2"));
		}

		[Fact]
		public void TrainUnlock_LeavesTheShowroomUnlocked(){
			// A stored Trainunlock of 10 removes train 2's lock, and picking it goes on to the
			// missions.
			Start("Trainunlock=10");
			Do("click GUIManager.OnPlay", "click GUIManager.TrainPlus");
			Assert.False(Shown("TrainLock"));
			Assert.StartsWith("Menu LEVELS ", Do("click GUIManager.SelectTrain2"));
		}

		[Theory]
		[InlineData("levellocked2=2", "level2lock")]
		[InlineData("levellocked3=3", "level3lock")]
		[InlineData("levellocked4=4", "mission2Lock")]
		[InlineData("levellocked5=5", "level5lock")]
		[InlineData("levellocked6=6", "level6lock")]
		[InlineData("levellocked7=7", "mission3Lock")]
		[InlineData("levellocked8=8", "level8lock")]
		[InlineData("levellocked9=9", "level9lock")]
		public void StoredUnlock_HidesItsLockAtStart(string pref, string lockName){
			Start(pref);
			Assert.False(Shown(lockName));
			// Exactly one of the eight locks is hidden, so each stored key uncovers only its own
			// lock. The values match the level number, and levels 4 and 7 have mission locks.
			Assert.Equal(1, new[] { "level2lock", "level3lock", "mission2Lock", "level5lock", "level6lock", "mission3Lock", "level8lock", "level9lock" }.Count(l => !Shown(l)));
		}

		[Theory]
		[InlineData(1, 2, "levellocked3", 3, "level3lock")]
		[InlineData(1, 3, "levellocked4", 4, "mission2Lock")]
		[InlineData(2, 1, "levellocked5", 5, "level5lock")]
		[InlineData(2, 2, "levellocked6", 6, "level6lock")]
		[InlineData(2, 3, "levellocked7", 7, "mission3Lock")]
		[InlineData(3, 1, "levellocked8", 8, "level8lock")]
		[InlineData(3, 2, "levellocked9", 9, "level9lock")]
		public void LevelComplete_StoresEachLevelsUnlock(int mission, int level, string key, int value, string lockName){
			Start();
			ToLevel(1, 1, 1);
			GUIManager gui = GUIManager.Instance;
			// Clears the mission-1 choice that ToLevel made before the row's mission and level are
			// set by field name.
			gui.level1 = 0;
			gui.MissionNumber1 = false;
			typeof(GUIManager).GetField("MissionNumber" + mission).SetValue(gui, true);
			typeof(GUIManager).GetField("level" + mission).SetValue(gui, level);
			gui.LevelComplete();
			// The stored key names the level after the one completed, (mission − 1) × 3 + level +
			// 1, and nothing else is written. For example, mission 2, level 3 gives 3 + 3 + 1 = 7,
			// hence levellocked7 = 7 and the mission3Lock.
			Assert.Equal(new[] { key + "=" + value }, Engine.prefs.Select(p => p.Key + "=" + p.Value));
			Assert.False(Shown(lockName));
		}

		[Theory]
		[InlineData(2, "M1Level2", true)]
		[InlineData(3, "M1Level3", false)]
		[InlineData(4, "M2Level1", false)]
		[InlineData(5, "M2Level2", true)]
		[InlineData(6, "M2Level3", false)]
		[InlineData(7, "M3Level1", false)]
		[InlineData(8, "M3Level2", true)]
		[InlineData(9, "M3Level3", false)]
		public void StartLevel_ShowsItsLevelAndCanvas(int level, string levelObject, bool trainLevel){
			Start("levellocked2=2", "levellocked3=3", "levellocked4=4", "levellocked5=5", "levellocked6=6", "levellocked7=7", "levellocked8=8", "levellocked9=9");
			// Integer division maps levels 1–3 to mission 1, 4–6 to 2 and 7–9 to 3; level 4 gives
			// 6 / 3 = 2.
			ToLevel(1, (level + 2) / 3, level);
			Assert.StartsWith("Level1 GAME ", Commands.Status());
			Assert.True(Shown(levelObject));
			// Only one mission level object is active at a time.
			Assert.Equal(1, Engine.objects.Count(o => o.name.StartsWith("M") && o.name.Contains("Level") && o.activeSelf));
			// Levels 2, 5 and 8 are train levels with the train canvas, and the rest use the car
			// canvas and camera. AutoTrain is on only in level 1, and every level but 9 shows an
			// AdMob ad.
			Assert.Equal(trainLevel, Shown("Canvas"));
			Assert.Equal(!trainLevel, Shown("RccCanvas") && Shown("RCCCam"));
			Assert.Equal(level != 1, !AutoTrainSttings.Instance.AutoTrain);
			Assert.Equal(level != 9, Said().Contains("AdMob"));
		}

		[Theory]
		[InlineData("camera1", "MainCamera")]
		[InlineData("camera3", "Topcam")]
		public void CameraButton_InATrainLevelEnablesOnlyItsCamera(string button, string camera){
			Start("levellocked2=2");
			ToLevel(1, 1, 2);
			Assert.EndsWith("cameras: " + camera, Do("click GUIManager." + button));
		}

		[Fact]
		public void CameraButton_InACarLevelLeavesTheCameras(){
			Start();
			ToLevel(1, 1, 1);
			// Level 1 is a car level, so a camera button there leaves all three cameras enabled.
			Assert.EndsWith("cameras: MainCamera Sidecam Topcam", Do("click GUIManager.camera2"));
		}

		[Fact]
		public void Purchases_PaidStoreTheUnlocks(){
			Start();
			Store.paid = true;
			try {
				Do("click GUIManager.unlocklevel", "click GUIManager.unlocktrains", "click GUIManager.RemoveAdds");
			}
			finally {
				// Store.paid is static and Start does not reset it, so it is cleared even if a
				// click throws.
				Store.paid = false;
			}
			for (int i = 2; i <= 9; i++)
				Assert.Equal(i, PlayerPrefs.GetInt("levellocked" + i));
			Assert.Equal(10, PlayerPrefs.GetInt("Trainunlock"));
			Assert.Equal(1, PlayerPrefs.GetInt("removeads"));
			Said();
			Do("click GUIManager.OnPlay", "click GUIManager.SelectTrain1");
			// With removeads stored, train selection no longer shows AdMob.
			Assert.DoesNotContain("AdMob", Said());
		}

		[Theory]
		[InlineData(75, "01:15")]
		[InlineData(605, "10:05")]
		[InlineData(754, "12:34")]
		public void TimeString_PadsEachPart(int seconds, string text){
			Start();
			ToLevel(1, 1, 1);
			// For example, 754 s is 12 minutes 34 seconds.
			Assert.Equal(text, ScoreManager.Instance.GetTimeString(seconds));
		}

		[Fact]
		public void Metadata_InterpolatesAcrossTheLoopsLastSegment(){
			Start();
			ToLevel(1, 1, 1);
			MetaDataController meta = Get<MetaDataController>("MetaDataController");
			// The position is set directly to 95 of 120, and one frame applies it; the height is
			// expected to be 2.5.
			meta.RelativePosition = 95f / 120f;
			Engine.Frame();
			Assert.Equal(0.5f * 5f, meta.transform.position.y, 3);
		}

		[Theory]
		[InlineData(0.1f, -0.1f)]
		[InlineData(1f, 0f)]
		public void TrainSpacing_CorrectsOnlyFromTheLimit(float tooClose, float left){
			Start();
			ToLevel(1, 1, 1);
			// Braking keeps the train still, so only the spacing rule moves the cars in the next
			// frame.
			Do("click GameOver.Break");
			TrainCarManager1 first = Get<TrainCarManager1>("Car1"), second = Get<TrainCarManager1>("Car2");
			second.Position = first.Position - 11f + tooClose;
			Engine.Frame();
			// The second car starts 11 − tooClose behind. A gap 0.1 short is left as it is, while
			// a gap 1 short is restored to exactly 11 within one frame.
			Assert.Equal(left, first.Position - 11f - second.Position, 3);
		}

		[Fact]
		public void AutoTrainOff_StopsTheTrain(){
			Start();
			ToLevel(1, 1, 1);
			AutoTrainSttings.Instance.AutoTrain = false;
			// One frame lets the train stop before its position is taken.
			Engine.Frame();
			float stopped = Get<TrainCarManager1>("Car1").Position;
			Do("wait 1");
			Assert.Equal(stopped, Get<TrainCarManager1>("Car1").Position);
			Assert.Equal(0f, SplineController1.staticspeed1);
		}

		[Theory]
		[InlineData(null)]
		[InlineData("Soundonoff=1")]
		public void SoundSetting_OneOrNoneLeavesAudioOn(string pref){
			// The null row starts without any prefs file, so no Soundonoff key exists.
			if (pref == null)
				Start();
			else
				Start(pref);
			// Paused beforehand so the assertion shows that starting the level clears it.
			AudioListener.pause = true;
			ToLevel(1, 1, 1);
			Assert.False(AudioListener.pause);
		}

		[Fact]
		public void JunctionSlider_ZeroBlocksAndOtherValuesKeep(){
			Start();
			ToLevel(1, 1, 1);
			MDJunctionControl junction = Get<MDJunctionControl>("TrackPoint0");
			// A slider value of 0 clears UseJunction, while 1.5 leaves a set value alone.
			Do("slider sliderturn 0");
			Assert.False(junction.UseJunction);
			junction.UseJunction = true;
			Do("slider sliderturn 1.5");
			Assert.True(junction.UseJunction);
		}

		[Fact]
		public void CarParking_SecondSpotEndsAMissionOneLevel(){
			Start();
			ToLevel(1, 1, 1);
			// At 1.9 s after the second spot the game still runs at full speed. By 2.1 s and one
			// short wait later the level is complete with time stopped.
			Do("trigger LevelComplete EndPoint2", "wait 1.9");
			Assert.Equal(1f, Time.timeScale);
			Assert.StartsWith("Level1 LEVELCOMPLETE", Do("wait 0.2", "wait 0.02"));
			Assert.Equal(0f, Time.timeScale);
		}

		[Fact]
		public void CarParking_MissionThreeHasAThirdSpot(){
			Start("levellocked4=4", "levellocked7=7");
			// Level 7 needs both the mission-3 lock and its own level opened.
			ToLevel(1, 3, 7);
			Do("trigger LevelComplete EndPoint2", "wait 2");
			// In mission 3 the second spot hands on to car[10] and shows the third marker instead
			// of ending the level; only the third spot ends it.
			Assert.True(Get<RCCCarControllerV2>("car[10]").engineRunning && !Get<RCCCarControllerV2>("car[9]").canControl);
			Assert.True(Shown("parking3") && !Shown("parking2"));
			Assert.StartsWith("Level1 LEVELCOMPLETE", Do("trigger LevelComplete EndPoint3", "wait 2.1"));
		}

		[Theory]
		[InlineData(1, 3, "LEVEL2")]
		[InlineData(2, 3, "LEVEL3")]
		[InlineData(3, 3, "MENU")]
		public void NextLevel_AfterAMissionsLastLevel(int mission, int level, string state){
			Start("levellocked4=4", "levellocked7=7", "levellocked3=3", "levellocked6=6", "levellocked9=9");
			// The row's level is the mission's last, (mission − 1) × 3 + 3, giving 3, 6 or 9.
			ToLevel(1, mission, (mission - 1) * 3 + level);
			// The next-level button then leads to the following mission's levels, and after
			// mission 3 back to the main menu.
			Assert.StartsWith("Menu " + state + " ", Do("click GUIManager.OnNextLevel", "wait 0.02"));
		}

		[Fact]
		public void GameOverMenuAndNext_LoadTheirScenes(){
			Start();
			ToLevel(1, 1, 1);
			Assert.StartsWith("Level1 ", Do("click GameOver.next"));
			// The next button asks for scene 3, which cannot be loaded, so the level stays and the
			// failure is logged.
			Assert.Contains("Scene 3 couldn't be loaded", Said());
			Assert.StartsWith("Loading ", Do("click GameOver.menu"));
		}

		[Fact]
		public void WaterTile_WithoutParentUsesItsOwnComponents(){
			Start();
			// The tile is made outside any scene and with no parent, so the reflection must be
			// found on the tile itself.
			GameObject tile = new GameObject("LoneTile");
			PlanarReflection reflection = tile.AddComponent<PlanarReflection>();
			tile.AddComponent<WaterTile>();
			// AddComponent wakes the object, and the short wait lets its frame code hand its
			// transform over.
			Do("wait 0.04");
			Assert.Same(tile.transform, reflection.tile);
		}
	}
}
