// The player's part: typed commands stand for button clicks, keys, the axis, sliders and trigger
// contacts; each runs one frame after it and answers with a status line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Commands {

	// A shown lock's image covers these buttons and takes their touch.
	static readonly Dictionary<string, Func<GUIManager, GameObject>> locks = new Dictionary<string, Func<GUIManager, GameObject>> {
		{ "Level2", g => g.level2lock }, { "Level3", g => g.level3lock }, { "mission2", g => g.mission2Lock },
		{ "Level5", g => g.level5lock }, { "Level6", g => g.level6lock }, { "mission3", g => g.mission3Lock },
		{ "Level8", g => g.level8lock }, { "Level9", g => g.level9lock },
		{ "SelectTrain2", g => g.TrainLock }, { "SelectTrain3", g => g.TrainLock }, { "SelectTrain4", g => g.TrainLock },
	};

	// These buttons are objects of their own; the game hides them where they can't be pressed.
	static readonly Dictionary<string, Func<GUIManager, GameObject>> buttons = new Dictionary<string, Func<GUIManager, GameObject>> {
		{ "TrainPlus", g => g.TrainMenuPlus }, { "TrainMinus", g => g.TrainMenuMinus }, { "Horn", g => g.HornBtn },
	};

	// Starts afresh from scene 0 and plays on to the menu.
	public static void Start(string prefsFile){
		Engine.Reset(prefsFile);
		// Register must come before Begin, which builds scene 0 at once from the registered list.
		Scenes.Register();
		Engine.Begin();
		// Begin only builds and wakes. Start methods run in the first Frame, and a scene load that
		// a script asks for is carried out at the end of a frame.
		Engine.Frame();
		Engine.Frame();
	}

	public static string Run(string line){
		// Empty entries are dropped, so doubled spaces are harmless, but only spaces split words;
		// a line that is blank after that plays no frame and only reports.
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string answer = "";
		int frames = 1;
		if (words.Length == 0)
			return Status();
		if (words[0] == "click" && words.Length > 1)
			answer = Click(words[1], words.Skip(2).ToArray());
		else if (words[0] == "key" && words.Length == 2)
			Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
		else if (words[0] == "axis" && words.Length == 3)
			Engine.SetAxis(words[1], Number(words[2]));
		else if (words[0] == "slider" && words.Length == 3)
			GameObject.Find(words[1]).GetComponent<Slider>().value = Number(words[2]);
		else if (words[0] == "trigger" && words.Length == 3)
			answer = Trigger(words[1], words[2]);
		else if (words[0] == "wait" && words.Length == 2)
			frames = (int)Math.Round(Number(words[1]) / Engine.frameLength);
		else if (words[0] != "show" && (words[0] != "inspect" || words.Length != 2))
			return "unknown command: " + line + "\n" + Status();
		// Every accepted command plays one frame except wait, which plays its seconds divided by
		// 0.02, rounded half to even: "wait 1" plays 50 frames and "wait 0.01" plays none. The
		// loop stops early once Engine.quit is set.
		for (int i = 0; i < frames && !Engine.quit; i++)
			Engine.Frame();
		// show and inspect report after their frame. An inspect without exactly one name is
		// rejected above as unknown, while show ignores extra words.
		if (words[0] == "show")
			answer = Show();
		if (words[0] == "inspect")
			answer = Inspect(words[1]);
		if (answer != "")
			answer += "\n";
		return answer + Status();
	}

	static float Number(string text){
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static string Click(string button, string[] args){
		string[] parts = button.Split('.');
		// Class names are compared without namespace, and the first matching script found is the
		// one clicked.
		MonoBehaviour target = Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().FirstOrDefault(b => b.GetType().Name == parts[0]);
		// A name without exactly one dot fails here. GetMethod with no flags finds public methods
		// only.
		MethodInfo method = target == null || parts.Length != 2 ? null : target.GetType().GetMethod(parts[1]);
		// The word count must equal the parameter count; default parameter values are not filled
		// in.
		if (method == null || method.GetParameters().Length != args.Length)
			return "no such button: " + button;
		Func<GUIManager, GameObject> cover;
		// Locks and hidden buttons are looked up only for GUIManager methods, and a lock is
		// checked before visibility.
		if (target is GUIManager && locks.TryGetValue(parts[1], out cover) && cover((GUIManager)target).activeSelf)
			return "locked: " + button;
		if (target is GUIManager && buttons.TryGetValue(parts[1], out cover) && !cover((GUIManager)target).activeSelf)
			return "hidden: " + button;
		// Each word is converted to its parameter's type, e.g. "3" to an int for an int parameter.
		object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		try {
			object result = method.Invoke(target, values);
			return method.ReturnType == typeof(void) ? "" : Describe(result);
		}
		catch (TargetInvocationException e) {
			// Invoke wraps what the method throws, so the inner exception's message is the one
			// reported.
			return "error: " + e.InnerException.Message;
		}
	}

	static string Trigger(string name, string tag){
		GameObject target = GameObject.Find(name);
		if (target == null)
			return "no such object: " + name;
		// The temporary object carries the tag, so a script that tests the other collider's tag
		// sees it. It is destroyed once the message has been sent.
		GameObject other = new GameObject(tag);
		other.tag = tag;
		target.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
		Object.Destroy(other);
		return "";
	}

	public static string Status(){
		GUIManager gui = GUIManager.Instance;
		string status = SceneManager.GetActiveScene().name + " " + GameManager.Instance.mainstate + " | panels:";
		foreach (string panel in Scenes.Panels) {
			// Panels are found by field name, so each entry in Scenes.Panels must be a public
			// GameObject field of GUIManager. activeSelf ignores the parent's state.
			if (((GameObject)typeof(GUIManager).GetField(panel).GetValue(gui)).activeSelf)
				status += " " + panel;
		}
		status += " | cameras:";
		foreach (Camera cam in Object.FindObjectsOfType(typeof(Camera))) {
			if (cam.enabled)
				status += " " + cam.gameObject.name;
		}
		return status;
	}

	static string Show(){
		// labels hold what OnGUI produced in the last frame, since Engine clears them before each
		// OnGUI pass.
		return "timeScale=" + Time.timeScale.ToString(CultureInfo.InvariantCulture) + " audioPause=" + AudioListener.pause
			+ " cursor=" + Cursor.visible + " sleepTimeout=" + Screen.sleepTimeout
			+ "\nlabels: " + string.Join(" | ", Engine.labels)
			+ "\nprefs: " + string.Join(" ", Engine.prefs.Select(p => p.Key + "=" + p.Value));
	}

	// As an inspector shows it: active state, position, and each component's public fields and
	// properties.
	public static string Inspect(string name){
		GameObject go = Engine.objects.FirstOrDefault(o => o.name == name);
		if (go == null)
			return "no such object: " + name;
		string text = name + " active=" + go.activeSelf + " position=" + go.transform.position;
		foreach (Component c in go.GetComponents<Component>()) {
			if (c is Transform)
				continue;
			text += "\n  " + c.GetType().Name + ":";
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
				// Fields declared on Component or Object are left out, keeping those of the script
				// and its other bases.
				if (field.DeclaringType != typeof(Component) && field.DeclaringType != typeof(Object))
					text += " " + field.Name + "=" + Describe(field.GetValue(c));
			}
			foreach (PropertyInfo property in c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)) {
				// Indexers are skipped, since they can't be read without an index.
				if (property.DeclaringType != typeof(Component) && property.GetIndexParameters().Length == 0)
					text += " " + property.Name + "=" + Describe(property.GetValue(c));
			}
		}
		return text;
	}

	static string Describe(object value){
		// Arrays are checked first and each element is described in turn, so two components print
		// as "[a, b]" with their objects' names.
		if (value is Array)
			return "[" + string.Join(", ", ((Array)value).Cast<object>().Select(Describe)) + "]";
		if (value == null || value is Object && !(Object)value)
			return "null";
		if (value is Component)
			return ((Component)value).gameObject.name;
		if (value is GameObject && !((GameObject)value).activeSelf)
			return ((GameObject)value).name + "(hidden)";
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
