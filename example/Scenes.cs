// The build's scenes and the Canvas prefab, as the scene files would hold them: each object the
// scripts' fields point at, with the inspector values the game starts with.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using FluffyUnderware.Curvy;
using FluffyUnderware.Curvy.Controllers;
using FluffyUnderware.Curvy.Examples;

public static class Scenes {
	/// <summary>
	/// Each name is a GUIManager GameObject field. Fill gives these panels hidden objects and every
	/// other GUIManager GameObject field a shown one, and Status lists the panels that are active.
	/// </summary>
	public static readonly string[] Panels = { "mainMenuObj", "gameHUDObj", "levelsObj", "pauseObj", "gameOverObj",
		"levelCompleteObj", "howToPlayObj", "quitObj", "SelectLevel1", "SelectLevel2", "SelectLevel3", "SelectTrain", "loadingscreen" };

	/// <summary>
	/// Built once in Register as a prefab and handed to instatiatatecanvas in both the Loading and
	/// Menu scenes.
	/// </summary>
	static GameObject canvas;

	public static void Register(){
		// The prefab is made before the builders run in Load, so they can hand it out. Scenes are
		// numbered in the order they are added: Loading is 0, Menu is 1 and Level1 is 2.
		canvas = Engine.Prefab(Canvas);
		Engine.AddScene("Loading", Loading);
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Level1", Level);
	}

	static T Make<T>(string name) where T : Component, new() {
		// The new object has no parent, so once its scene is built, Engine.Load wakes it along
		// with the other root objects.
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Child(Component parent, string name, bool active){
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Name and tag are both the tag, so the camera can be found by tag and appears under that name
	/// in Status.
	/// </summary>
	static GameObject Camera(string tag){
		GameObject go = new GameObject(tag);
		go.tag = tag;
		go.AddComponent<Camera>();
		return go;
	}

	// Makes an object, named after its field, for each of the component's GameObject fields (four
	// for an array): shown, or hidden when named in except; the other way round when shown is false.
	static void Fill(Component c, bool shown, params string[] except){
		// GetFields with no flags returns public fields only, so private GameObject fields get no
		// object.
		foreach (FieldInfo field in c.GetType().GetFields()) {
			// With shown true, a name in except gives hidden; with shown false, a name in except
			// gives shown; otherwise active equals shown. For example, Fill(TrafficSignal, true,
			// "Red") hides only Red.
			bool active = shown != except.Contains(field.Name);
			if (field.FieldType == typeof(GameObject))
				field.SetValue(c, Child(c, field.Name, active));
			if (field.FieldType == typeof(GameObject[]))
				field.SetValue(c, Enumerable.Range(0, 4).Select(i => Child(c, field.Name + "[" + i + "]", active)).ToArray());
		}
	}

	static AudioSource[] Sounds(Component c, string name, int count){
		return Enumerable.Range(0, count).Select(i => Child(c, name + "[" + i + "]", true).AddComponent<AudioSource>()).ToArray();
	}

	static GameObject Canvas(){
		GameObject go = new GameObject("Canvas");
		GUIManager gui = go.AddComponent<GUIManager>();
		go.AddComponent<GameManager>();
		SoundManager sound = go.AddComponent<SoundManager>();
		go.AddComponent<AdsManager>();
		gui.inapp = go.AddComponent<InappPurchases>();
		go.AddComponent<DontDestroyOnLoad>();
		Fill(gui, true, Panels);
		gui.mainMeeeeoow = true;
		gui.mainmenuuuu = true;
		// Six sources cover indices 0 to 5, so the horn at 5 has a source.
		sound.s1 = Sounds(sound, "s1", 6);
		sound.m1 = Sounds(sound, "m1", 1);
		return go;
	}

	static void Loading(){
		Make<instatiatatecanvas>("instatiatatecanvas").canvas = canvas;
	}

	static void Menu(){
		Loading();
		Make<cancelloading>("cancelloading");
		Make<CameraText>("CameraText");
		Make<StartAppBackPlugin>("StartAppBackPlugin");
		foreach (string tag in new[] { "Orangemenucam", "Greenmenucam", "Bluemenucam", "Yellowmenucam", "Finish" })
			Camera(tag);
	}

	/// <summary>
	/// Each point is a child named after the track with its index. The spline joins them in child
	/// order and back to the first, so the Level track, the four corners of a 50 by 50 square, is
	/// 200 long.
	/// </summary>
	static CurvySpline Track(string name, params Vector3[] points){
		CurvySpline spline = Make<CurvySpline>(name);
		for (int i = 0; i < points.Length; i++)
			Child(spline, name + "Point" + i, true).transform.position = points[i];
		return spline;
	}

	static TrainCarManager1 TrainCar(TrainManager1 train, string name){
		TrainCarManager1 car = Child(train, name, true).AddComponent<TrainCarManager1>();
		car.FrontAxis = Child(car, name + "Front", true).AddComponent<SplineController1>();
		car.BackAxis = Child(car, name + "Back", true).AddComponent<SplineController1>();
		// Needs train.Spline1 set first. With an AxisDistance of 4 on the 200 long track, the axes
		// start at 0.01 and -0.01. If the speed is zero, the controller's first Update wraps -0.01
		// up to 0.99.
		car.FrontAxis.RelativePosition = train.AxisDistance / 2 / train.Spline1.Length;
		car.BackAxis.RelativePosition = -train.AxisDistance / 2 / train.Spline1.Length;
		return car;
	}

	static void Level(){
		Fill(Make<LevelManager>("LevelManager"), false);
		Camera("MainCamera").AddComponent<RCCCarCamera>();
		Camera("Sidecam");
		Camera("Topcam");
		Make<AutoTrainSttings>("AutoTrainSttings").AutoTrain = true;
		Make<GameOver>("GameOver").gameObject.AddComponent<AudioSource>();
		Make<ScoreManager>("ScoreManager");

		CurvySpline track = Track("Track", new Vector3(0, 1, 0), new Vector3(50, 1, 0), new Vector3(50, 1, 50), new Vector3(0, 1, 50));
		TrainManager1 train = Make<TrainManager1>("TrainManager1");
		train.Spline1 = track;
		train.Position = 55;
		TrainCarManager1 first = TrainCar(train, "Car1");
		TrainCar(train, "Car2");
		Make<MotorController>("MotorController").Spline = track;
		// Track names its points TrackPoint0, TrackPoint1 and so on, so the junction sits on the
		// first corner.
		MDJunctionControl junction = GameObject.Find("TrackPoint0").AddComponent<MDJunctionControl>();
		junction.sliderturn = Make<Slider>("sliderturn");

		// A closed triangle with sides 30, 40 and 50, so its length is 120.
		CurvySpline hills = Track("HeightTrack", new Vector3(0, 0, 0), new Vector3(30, 0, 0), new Vector3(30, 0, 40));
		float[] heights = { 0f, 0.4f, 1f };
		for (int i = 0; i < heights.Length; i++) {
			HeightMetadata height = GameObject.Find("HeightTrackPoint" + i).AddComponent<HeightMetadata>();
			// m_Height is private, so each point's height is set by reflection: 0, 0.4 and 1 in
			// order.
			typeof(HeightMetadata).GetField("m_Height", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(height, heights[i]);
		}
		MetaDataController meta = Make<MetaDataController>("MetaDataController");
		meta.Spline = hills;
		// 30 of 120 is 0.25. Segment finds that 30 is not longer than the first side, so the
		// controller starts at fraction 1 of segment 0, on point 1, the point given 0.4.
		meta.RelativePosition = 30f / hills.Length;

		Fill(Make<TrafficSignal>("TrafficSignal"), true, "Red");
		Fill(Make<TrafficSignalGreen>("TrafficSignalGreen"), true, "Green");
		Fill(Make<SliderPopUp>("SliderPopUp"), false);
		Make<levelCompleteTrigger>("levelCompleteTrigger");

		CarManager cars = Make<CarManager>("CarManager");
		// Fourteen cars, each a shown child with its own RCCCarControllerV2; the main camera
		// follows car 0.
		cars.car = Enumerable.Range(0, 14).Select(i => Child(cars, "car[" + i + "]", true)).ToArray();
		foreach (GameObject car in cars.car)
			car.AddComponent<RCCCarControllerV2>();
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = cars.car[0].transform;
		LevelComplete parking = Make<LevelComplete>("LevelComplete");
		// Only the parking2 and parking3 objects start hidden.
		Fill(parking, true, "parking2", "parking3");
		// The CarManager field is private, so reflection sets it.
		typeof(LevelComplete).GetField("CarManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(parking, cars);

		GameObject water = new GameObject("Water");
		water.AddComponent<PlanarReflection>();
		water.AddComponent<WaterBase>();
		Child(water.transform, "WaterTile", true).AddComponent<WaterTile>();

		GameObject emitter = new GameObject("REmitter");
		emitter.AddComponent<ParticleSystem>();
		emitter.AddComponent<REmitter>();

		GameObject rendered = new GameObject("SetRenderQueue");
		Renderer renderer = rendered.AddComponent<Renderer>();
		renderer.sharedMaterials = new[] { new Material { name = "Material0" }, new Material { name = "Material1" } };
		renderer.sharedMaterial = renderer.sharedMaterials[0];
		SetRenderQueue queue = rendered.AddComponent<SetRenderQueue>();
		queue.queue = 3000;
		queue.queues = new[] { 3001, 3002 };

		SmoothFollowTarget follow = Make<SmoothFollowTarget>("SmoothFollowTarget");
		// The follow target is the front axis of Car1, the first car.
		follow.target = first.FrontAxis.transform;
		follow.height = 2f;
	}
}
