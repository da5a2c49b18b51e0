// The host's part, played over the stand-ins in stubs/: it builds each scene, runs its frames only
// inside "wait", and turns typed taps and drags into what the scripts receive.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program {
	const string Usage = "commands: wait S | tap NAME | drag NAME X Y | back | look NAME | set FLAG | pref KEY N";
	// Build order, from the scripts' own calls: Loading loads 2, the main menu; MainMenu loads 1, Select Level.
	static readonly string[] levels = { "Loading", "LevelSele", "MainMenu" };
	// Each scene's buttons, and the message that each sends to the scene's script.
	static readonly Dictionary<string, string> buttons = new Dictionary<string, string> {
		{ "Loading", "" },
		{ "MainMenu", "play clickPlay Rate clickRate Yes Yes No No" },
		{ "LevelSele", "L1 clickL1 L2 clickL2 L3 clickL3 L4 clickL4" },
		{ "Eating", "Next clickNext" },
		{ "FinalScene", "cash clickCash1 cash11 clickCash2 cash111 clickCash3 home clickH Repl clickRep Rate clickRate" },
	};
	static GameObject script;
	static Dictionary<string, string> messages = new Dictionary<string, string>();

	static Program () {
		Engine.BuildLevel = Load;
	}

	public static void Main (string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.quitting += () => Environment.Exit(0);
		if (args.Length == 0) {
			Load(0);
		} else if (buttons.ContainsKey(args[0])) {
			Console.WriteLine("scene " + args[0]);
			Open(args[0]);
		} else {
			Console.WriteLine("scenes: " + string.Join(", ", buttons.Keys));
			return;
		}
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (!Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries))) Console.WriteLine(Usage);
		}
	}

	static void Load (int level) {
		if (level >= levels.Length) {
			Console.WriteLine("scene " + level + " is not part of this project");
			messages.Clear();
			return;
		}
		Console.WriteLine("scene " + level + ": " + levels[level]);
		Open(levels[level]);
	}

	// One object carrying the scene's script, and its buttons, each off as the scene holds it until
	// the script turns it on, but Yes and No.
	public static void Open (string scene) {
		Engine.Clear();
		script = new GameObject(scene);
		script.AddComponent(typeof(Loading).Assembly.GetType(scene));
		messages.Clear();
		string[] pairs = buttons[scene].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < pairs.Length; i += 2) {
			messages[pairs[i]] = pairs[i + 1];
			GameObject.Find(pairs[i]).GetComponent<tk2dButton>().enabled = pairs[i] == "Yes" || pairs[i] == "No";
		}
	}

	public static void Wait (float seconds) {
		for (int frame = 0; frame < Math.Round(seconds * 30); frame++) Engine.Frame(1 / 30f);
	}

	// The press effect plays on any object; a button that is on also sends its message.
	public static void Tap (string name) {
		GameObject target = GameObject.Find(name);
		Engine.Click(target, target.transform.position);
		string message;
		if (messages.TryGetValue(name, out message) && target.GetComponent<tk2dButton>().enabled && target.GetComponent<BoxCollider>().enabled) {
			script.SendMessage(message);
		}
	}

	public static void Drag (string name, float x, float y) {
		Engine.Click(GameObject.Find(name), new Vector3(x, y, 0));
	}

	static void Look (string name) {
		GameObject target = GameObject.Find(name);
		string line = name + ": position " + target.transform.position + ", scale " + target.transform.localScale + ", rotation " + target.transform.eulerAngles.z;
		tk2dSprite sprite;
		if (target.TryGetComponent(out sprite)) line += ", sprite " + sprite.CurrentSpriteName + " alpha " + sprite.color.a;
		tk2dButton button;
		if (target.TryGetComponent(out button)) line += ", button " + (button.enabled ? "on" : "off");
		BoxCollider box;
		if (target.TryGetComponent(out box)) line += ", collider " + (box.enabled ? "on" : "off");
		AudioSource sound;
		if (target.TryGetComponent(out sound)) line += ", sound " + (sound.isPlaying ? "playing" : "stopped");
		ParticleSystem particles;
		if (target.TryGetComponent(out particles)) line += ", particles " + (particles.isPlaying ? "played" : "not played");
		Console.WriteLine(line);
	}

	static FieldInfo Flag (string name) {
		return typeof(GameManager).GetField(name, BindingFlags.Instance | BindingFlags.Public);
	}

	static bool Run (string[] words) {
		float x, y;
		int n;
		if (words.Length == 0) return false;
		if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out x)) Wait(x);
		else if (words[0] == "tap" && words.Length == 2) Tap(words[1]);
		else if (words[0] == "drag" && words.Length == 4 && float.TryParse(words[2], out x) && float.TryParse(words[3], out y)) Drag(words[1], x, y);
		else if (words[0] == "back" && words.Length == 1) Engine.ReleaseKey(KeyCode.Escape);
		else if (words[0] == "look" && words.Length == 2) Look(words[1]);
		else if (words[0] == "set" && words.Length == 2 && Flag(words[1]) != null) Flag(words[1]).SetValue(GameManager.Instance, true);
		else if (words[0] == "pref" && words.Length == 3 && int.TryParse(words[2], out n)) PlayerPrefs.SetInt(words[1], n);
		else return false;
		return true;
	}
}
