// Stand-in for the Unity player's loop: the host's side, which is no Unity API. The host registers
// the build's scenes, runs frames, presses keys and holds axes; the engine wakes, starts and
// updates the scripts, runs their invokes and coroutines, and loads scenes at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float frameLength = 0.02f;

		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> labels = new List<string>();
		public static Dictionary<string, int> prefs = new Dictionary<string, int>();
		internal static string prefsFile;
		public static bool quit;

		internal static List<Object> destroyed = new List<Object>();
		internal static List<Timer> timers = new List<Timer>();
		internal static bool prefab;
		internal static float time;
		internal static int loadedLevel = -1;
		internal static string sceneName;

		static List<Action> builders = new List<Action>();
		static List<string> sceneNames = new List<string>();
		static int pendingLoad = -1;
		static bool building;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Timer {
			public MonoBehaviour owner;
			public string method;
			public float due;
			public float repeat;
			public IEnumerator routine;
		}

		// Starts afresh: no objects, scenes or timers, default settings, PlayerPrefs read from the
		// named file (none: kept in memory only).
		public static void Reset(string prefsFilePath){
			objects.Clear();
			labels.Clear();
			destroyed.Clear();
			timers.Clear();
			builders.Clear();
			sceneNames.Clear();
			prefs.Clear();
			quit = false;
			time = 0;
			loadedLevel = -1;
			pendingLoad = -1;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Cursor.visible = true;
			Screen.sleepTimeout = 0;
			Input.Clear();
			prefsFile = prefsFilePath;
			if (prefsFile != null && System.IO.File.Exists(prefsFile)) {
				foreach (string line in System.IO.File.ReadAllLines(prefsFile)) {
					string[] pair = line.Split('=');
					if (pair.Length == 2)
						prefs[pair[0]] = int.Parse(pair[1]);
				}
			}
		}

		public static void AddScene(string name, Action build){
			sceneNames.Add(name);
			builders.Add(build);
		}

		// Objects made by build belong to no scene: an original for Instantiate.
		public static GameObject Prefab(Func<GameObject> build){
			prefab = true;
			GameObject go = build();
			prefab = false;
			return go;
		}

		// Loads scene 0 at once.
		public static void Begin(){
			pendingLoad = 0;
			Load();
		}

		public static void PressKey(KeyCode key){
			Input.down.Add(key);
		}

		public static void SetAxis(string axisName, float value){
			Input.axes[axisName] = value;
		}

		internal static void RequestLoad(int index){
			if (index < 0 || index >= builders.Count) {
				Debug.Log("Scene " + index + " couldn't be loaded because it has not been added to the build settings");
				return;
			}
			pendingLoad = index;
		}

		internal static void RequestLoad(string name){
			if (!sceneNames.Contains(name)) {
				Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			pendingLoad = sceneNames.IndexOf(name);
		}

		public static void Frame(){
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Live()) {
				if (!b.started && IsLive(b)) {
					b.started = true;
					Call(b, "Start", null);
				}
			}
			// FixedUpdate is called once a frame here, whereas Unity calls it on its fixed
			// timestep, so a frame there can have none or several calls.
			Send("FixedUpdate");
			Send("Update");
			Send("LateUpdate");
			foreach (Timer t in timers.ToArray()) {
				if (!t.owner)
					timers.Remove(t);
				else if (t.due <= time && IsLive(t.owner)) {
					if (t.routine != null) {
						timers.Remove(t);
						Step(t);
					}
					else {
						if (t.repeat < 0)
							timers.Remove(t);
						else
							t.due += t.repeat;
						Call(t.owner, t.method, null);
					}
				}
			}
			labels.Clear();
			// OnGUI runs once a frame here, whereas Unity calls it once per GUI event, often
			// several times a frame.
			Send("OnGUI");
			foreach (Camera cam in Object.FindObjectsOfType(typeof(Camera))) {
				if (cam.enabled) {
					Camera.current = cam;
					// Unity sends OnWillRenderObject only to scripts on visible objects that have
					// a renderer. Here every started live script gets it once for each enabled
					// camera.
					Send("OnWillRenderObject");
				}
			}
			Input.NextFrame();
			// Destruction here waits until after the render hooks, whereas Unity completes it
			// after the Update loop but before rendering.
			foreach (Object o in destroyed.ToArray())
				DestroyNow(o);
			destroyed.Clear();
			Load();
		}

		// Runs a coroutine to its next yield; WaitForSeconds waits in scaled time.
		internal static void Step(Timer t){
			if (!t.routine.MoveNext())
				return;
			WaitForSeconds wait = t.routine.Current as WaitForSeconds;
			t.due = time + (wait != null ? wait.seconds : 0);
			timers.Add(t);
		}

		static void Load(){
			if (pendingLoad < 0)
				return;
			int index = pendingLoad;
			pendingLoad = -1;
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null && !go.kept)
					DestroyNow(go);
			}
			loadedLevel = index;
			sceneName = sceneNames[index];
			building = true;
			builders[index]();
			building = false;
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null)
					Wake(go);
			}
		}

		static void DestroyNow(Object o){
			if (o.destroyed)
				return;
			GameObject go = o as GameObject;
			if ((object)go == null) {
				Component c = (Component)o;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove(go);
		}

		// Awake for each component not yet woken, once its object is active.
		internal static void Wake(GameObject go){
			if (building || prefab || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray()) {
				if (!c.awoken) {
					c.awoken = true;
					Call(c, "Awake", null);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				Wake(child.gameObject);
		}

		internal static GameObject Copy(GameObject original){
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			prefab = true;
			GameObject copy = CopyTree(original, map);
			prefab = false;
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is Transform || pair.Key is GameObject)
					continue;
				for (Type type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType) {
					// Every field is copied, private and non-serialized ones too, whereas Unity's
					// Instantiate copies only serialized fields.
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(pair.Value, Map(field.GetValue(pair.Key), map));
				}
			}
			Wake(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map){
			GameObject copy = new GameObject(original.name);
			objects.Add(copy);
			copy.tag = original.tag;
			copy.active = original.active;
			// Only name, tag, active state and position are copied, whereas Unity's Instantiate
			// also copies rotation and scale.
			copy.transform.position = original.transform.position;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components) {
				if (!(c is Transform)) {
					Component cc = (Component)Activator.CreateInstance(c.GetType());
					copy.Attach(cc);
					map[c] = cc;
				}
			}
			foreach (Transform child in original.transform.children)
				CopyTree(child.gameObject, map).transform.parent = copy.transform;
			return copy;
		}

		// References into the copied tree point into the copy.
		static object Map(object value, Dictionary<Object, Object> map){
			Object o = value as Object;
			if ((object)o != null && map.ContainsKey(o))
				return map[o];
			Array array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) {
				Array mapped = (Array)array.Clone();
				for (int i = 0; i < array.Length; i++)
					mapped.SetValue(Map(array.GetValue(i), map), i);
				return mapped;
			}
			return value;
		}

		static bool IsLive(MonoBehaviour b){
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Live(){
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && IsLive(b))
						live.Add(b);
				}
			}
			return live;
		}

		static void Send(string message){
			foreach (MonoBehaviour b in Live()) {
				if (b.started && IsLive(b))
					Call(b, message, null);
			}
		}

		// Calls a method found by name, private ones too, with no argument or one.
		internal static object Call(Component c, string name, object arg){
			string key = c.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = m;
			}
			if (m == null)
				return null;
			return m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
		}
	}
}
