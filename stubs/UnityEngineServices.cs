// Stand-in for the Unity engine's services, UI and scene manager: only the members the game's
// scripts and the example call. Sound, pictures and particles have no output here; they keep the
// state the scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;

		public static float deltaTime {
			get { return Engine.frameLength * timeScale; }
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> up = new HashSet<KeyCode>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key){
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key){
			return up.Contains(key);
		}

		public static float GetAxis(string axisName){
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		// A key pressed this frame is released the next.
		internal static void NextFrame(){
			up = down;
			down = new HashSet<KeyCode>();
		}

		internal static void Clear(){
			down.Clear();
			up.Clear();
			axes.Clear();
		}
	}

	// Kept in a text file, key=value a line, written on every change.
	public static class PlayerPrefs {
		public static int GetInt(string key, int defaultValue = 0){
			int value;
			if (Engine.prefs.TryGetValue(key, out value))
				return value;
			return defaultValue;
		}

		public static void SetInt(string key, int value){
			Engine.prefs[key] = value;
			if (Engine.prefsFile != null)
				File.WriteAllLines(Engine.prefsFile, Engine.prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static bool HasKey(string key){
			return Engine.prefs.ContainsKey(key);
		}
	}

	public static class Application {
		public static int loadedLevel {
			get { return Engine.loadedLevel; }
		}

		public static void LoadLevel(int index){
			Engine.RequestLoad(index);
		}

		public static void Quit(){
			// Only logs and sets a flag for the frame loop, while Unity's Quit ends the player.
			Debug.Log("Application.Quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url){
			// Only logs the address, while Unity passes it to the system to open.
			Debug.Log("Open URL " + url);
		}
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	public static class Screen {
		/// <summary>
		/// A fixed size, while Unity reports the real screen or window.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Cursor {
		public static bool visible = true;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool mute;
		public bool isPlaying;

		public void Play(){
			isPlaying = true;
		}

		public void Stop(){
			isPlaying = false;
		}
	}

	public class Camera : Behaviour {
		public static Camera current;
	}

	public class Collider : Component {
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play(bool withChildren){
			isPlaying = true;
		}

		public void Stop(bool withChildren){
			isPlaying = false;
		}
	}

	public class Material : Object {
		public int renderQueue;

		public override string ToString(){
			return name + " (renderQueue " + renderQueue + ")";
		}
	}

	public class Renderer : Component {
		public Material sharedMaterial;
		public Material[] sharedMaterials;
	}

	// Labels are recorded, not drawn, so the place is not kept.
	public struct Rect {
		public Rect(float x, float y, float width, float height){
		}
	}

	public static class GUI {
		public static void Label(Rect position, string text){
			Engine.labels.Add(text);
		}
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t){
			if (t < 0) t = 0;
			if (t > 1) t = 1;
			return a + (b - a) * t;
		}

		public static float Abs(float f){
			return Math.Abs(f);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max){
			return random.Next(min, max);
		}
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header){ }
	}

	public class SerializeField : Attribute {
	}

	public class ExecuteInEditMode : Attribute {
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName){ }
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type type){ }
	}
}

namespace UnityEngine.UI {

	public class Slider : MonoBehaviour {
		public float value;
	}
}

namespace UnityEngine.SceneManagement {

	public enum LoadSceneMode { Single, Additive }

	public struct Scene {
		public int buildIndex;
		public string name;
	}

	public static class SceneManager {
		public static void LoadScene(int sceneBuildIndex){
			Engine.RequestLoad(sceneBuildIndex);
		}

		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode){
			// The mode is ignored, so Additive replaces the scene as Single does, whereas Unity
			// keeps the current scene and adds the new one.
			Engine.RequestLoad(sceneBuildIndex);
		}

		public static void LoadScene(string sceneName){
			Engine.RequestLoad(sceneName);
		}

		public static Scene GetActiveScene(){
			return new Scene { buildIndex = Engine.loadedLevel, name = Engine.sceneName };
		}
	}
}
