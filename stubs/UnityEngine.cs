// Stand-in for the Unity engine's objects and components: only the members the game's scripts
// and the example call. The frame loop and scene loading that drive them are in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		static bool IsNull(Object o){
			return (object)o == null || o.destroyed;
		}

		public static bool operator ==(Object a, Object b){
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b){
			return !(a == b);
		}

		public static implicit operator bool(Object o){
			return !IsNull(o);
		}

		public override bool Equals(object o){
			return base.Equals(o);
		}

		public override int GetHashCode(){
			return base.GetHashCode();
		}

		/// <summary>
		/// Gives the bare name, while Unity's Object.ToString also appends the type in parentheses.
		/// </summary>
		public override string ToString(){
			return name;
		}

		public static void Destroy(Object o){
			Engine.destroyed.Add(o);
		}

		public static void DontDestroyOnLoad(Object o){
			GameObject go = o as GameObject;
			if ((object)go == null)
				go = ((Component)o).gameObject;
			while (go.transform.parent != null)
				go = go.transform.parent.gameObject;
			go.kept = true;
		}

		public static T Instantiate<T>(T original) where T : Object {
			// Only a GameObject can be copied here, and passing a component throws
			// InvalidCastException. Unity clones the component's GameObject and returns the copy's
			// component.
			return (T)(Object)Engine.Copy((GameObject)(Object)original);
		}

		public static T FindObjectOfType<T>() where T : Object {
			Object[] found = FindObjectsOfType(typeof(T));
			if (found.Length == 0)
				return null;
			return (T)found[0];
		}

		public static Object[] FindObjectsOfType(Type type){
			List<Object> found = new List<Object>();
			// Only components are searched, so asking for GameObject finds nothing, unlike Unity,
			// which returns the active GameObjects.
			foreach (GameObject go in Engine.objects) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components) {
						if (type.IsInstanceOfType(c))
							found.Add(c);
					}
				}
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (!Engine.prefab)
				Engine.objects.Add(this);
		}

		internal void Attach(Component c){
			c.owner = this;
			components.Add(c);
		}

		public bool activeSelf {
			get { return active; }
		}

		internal bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value){
			active = value;
			if (value)
				Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			Attach(c);
			Engine.Wake(this);
			return c;
		}

		public T GetComponent<T>(){
			foreach (Component c in components) {
				if (c is T)
					return (T)(object)c;
			}
			return default(T);
		}

		public T[] GetComponents<T>(){
			List<T> found = new List<T>();
			foreach (Component c in components) {
				if (c is T)
					found.Add((T)(object)c);
			}
			return found.ToArray();
		}

		/// <summary>
		/// Matches whole names only, while Unity also reads a name with slashes as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name){
			foreach (GameObject go in Engine.objects) {
				if (go.name == name && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag){
			foreach (GameObject go in Engine.objects) {
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public void SendMessage(string methodName, object value){
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object {
		internal GameObject owner;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject {
			get { return owner; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(){
			List<T> found = new List<T>(gameObject.GetComponents<T>());
			foreach (Transform child in transform.children) {
				if (child.gameObject.activeSelf)
					found.AddRange(child.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time){
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.time + time, repeat = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate){
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
		}

		public void StartCoroutine(IEnumerator routine){
			Engine.Step(new Engine.Timer { owner = this, routine = routine });
		}

		public static void print(object message){
			Debug.Log(message);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public enum Space { World, Self }

	public class Transform : Component {
		public Vector3 position;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if ((object)parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if ((object)value != null)
					value.children.Add(this);
			}
		}

		// Without rotation the object's own axes are the world's.
		public void Translate(float x, float y, float z, Space relativeTo){
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString(){
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}
}
