// The start: it does Unity's part and no more. It builds each level that the scripts load by name,
// with the scripts and inspector values its scene would hold, and runs frames from typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Peep sets player and flash each time the "peep" level is built. The "hit" case and Print
	/// read them only while that level is loaded, so no stale behaviour from another level is used.
	/// </summary>
	static TESTMOVE player;
	static colorines flash;
	/// <summary>
	/// These are the only tags that "hit" accepts; "Untagged" is Component's default tag.
	/// </summary>
	static string[] tags = { "COCO", "BAD1", "SHIELD", "SLOW", "TIME", "BAD2", "BAD3", "Untagged" };
	static string[] axes = { "JHorizontal", "JVertical", "JZeta" };

	public static void Main()
	{
		Run(Console.In);
	}

	/// <summary>Plays one run from the commands read, one a line, printing the screen after each.</summary>
	public static void Run(TextReader input)
	{
		// With the invariant culture, float.TryParse reads "0.5" with a dot, and printed numbers
		// use dots, whatever the machine's locale is.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Each entry is a factory that LoadPending calls on every load, so a level comes back with
		// fresh behaviours and no state from its last visit.
		Application.levels["Menu"] = () => new MonoBehaviour[] { new Menu { miGUI = Named<GUISkin>("miGUI") } };
		Application.levels["Menu OPTIONS"] = () => new MonoBehaviour[] { new MenuOPTIONS { miGUI = Named<GUISkin>("miGUI") } };
		Application.levels["MenuCONTROLS"] = () => new MonoBehaviour[] { new MenuCONTROLS { miGUI = Named<GUISkin>("miGUI") } };
		Application.levels["MenuINFO"] = () => new MonoBehaviour[] { new MenuINFO { miGUI = Named<GUISkin>("miGUI") } };
		Application.levels["MenuGAMEOVER"] = () => new MonoBehaviour[] { new MenuGAMEOVER { miGUI = Named<GUISkin>("miGUI") } };
		Application.levels["MenuPausa"] = () => new MonoBehaviour[] { new MenuPausa { mi2GUI = Named<GUISkin>("mi2GUI") } };
		Application.levels["peep"] = Peep;
		// Boot loads Menu, and one frame then runs Start and OnGUI, so the first screen printed
		// already lists its controls.
		Application.Boot("Menu");
		Application.RunFrame();
		Print();
		string line;
		// Once a script calls Application.Quit, no further line is read.
		while (!Application.quitting && (line = input.ReadLine()) != null) {
			// An empty line splits into zero words, which Do rejects, so it is reported as "can't
			// read: ". A screen is printed only for accepted commands.
			if (Do(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))) {
				Print();
			} else {
				Console.WriteLine("can't read: " + line);
			}
		}
	}

	static MonoBehaviour[] Peep()
	{
		OVRCameraController camera = new OVRCameraController();
		player = new TESTMOVE { followCamera = camera, SKIN = Named<GUISkin>("SKIN"), audio = new AudioSource(),
			GoodSound = Named<AudioClip>("GoodSound"), BadSound = Named<AudioClip>("BadSound"),
			DeadSound = Named<AudioClip>("DeadSound"), GameOverSound = Named<AudioClip>("GameOverSound") };
		// Both start at (0, 171, -435), facing down and ahead toward +z.
		foreach (Transform spawn in new[] { player.transform, camera.transform }) {
			spawn.position = new Vector3(0, 171, -435);
			spawn.LookAt(new Vector3(0, 5, 100));
		}
		flash = new colorines { renderer = new Renderer() };
		SoundController music = new SoundController { audio = new AudioSource(),
			music = Named<AudioClip>("peep music"), special = Named<AudioClip>("special track") };
		// RunFrame sends Start, Update and OnGUI in this array's order within a frame.
		return new MonoBehaviour[] { player, camera, new scores { guiText = new GUIText() }, flash, music };
	}

	static T Named<T>(string name) where T : UnityEngine.Object, new()
	{
		return new T { name = name };
	}

	/// <summary>
	/// The switch key is the first word plus the word count, so "key Q 9" becomes "key 3". A known
	/// word with the wrong count falls through and is rejected unless it is "level". The method
	/// returns false only for unreadable commands.
	/// </summary>
	static bool Do(string[] words)
	{
		float x, y;
		int n;
		KeyCode key;
		switch (words.Length == 0 ? "" : words[0] + " " + words.Length) {
		case "click 3":
			if (!float.TryParse(words[1], out x) || !float.TryParse(words[2], out y)) {
				return false;
			}
			// RunFrame clears the click after OnGUI, so a click lasts exactly one frame.
			GUI.click = new Vector3(x, y, 0);
			return Frames(1);
		case "key 3":
			// Enum.TryParse also accepts digits such as "12", and IsDefined rejects those. A count
			// of zero or less runs no frame but is still accepted.
			if (!Enum.TryParse(words[1], out key) || !Enum.IsDefined(typeof(KeyCode), key) || !int.TryParse(words[2], out n)) {
				return false;
			}
			Input.held.Add(key);
			Frames(n);
			Input.held.Remove(key);
			return true;
		case "axis 3":
			if (Array.IndexOf(axes, words[1]) < 0 || !float.TryParse(words[2], out x)) {
				return false;
			}
			// Input.axes is cleared only by Boot, so the value stays pushed for every later frame.
			Input.axes[words[1]] = x;
			return Frames(1);
		case "hit 2":
			if (Array.IndexOf(tags, words[1]) < 0 || Application.loadedLevelName != "peep") {
				return false;
			}
			// The touch is sent to the player within one frame, after Start and before Update.
			Application.RunFrame(player, new Collider { tag = words[1], renderer = new Renderer() });
			return true;
		case "wait 2":
			return int.TryParse(words[1], out n) && Frames(n);
		case "prefs 1":
			foreach (KeyValuePair<string, object> pref in PlayerPrefs.values) {
				Console.WriteLine("  " + pref.Key + " = " + pref.Value.ToString().Replace("\n", "\\n"));
			}
			return true;
		}
		// Level names may hold spaces, as "Menu OPTIONS" does, so the words after the first are
		// joined again.
		string level = words.Length < 2 ? "" : string.Join(" ", words, 1, words.Length - 1);
		if (level == "" || words[0] != "level" || !Application.levels.ContainsKey(level)) {
			return false;
		}
		// LoadLevel only marks the level as pending. The frame's opening LoadPending builds it, so
		// that same frame starts and draws it.
		Application.LoadLevel(level);
		return Frames(1);
	}

	/// <summary>
	/// This always returns true, so callers can return its result directly.
	/// </summary>
	static bool Frames(int n)
	{
		for (int i = 0; i < n && !Application.quitting; i++) {
			Application.RunFrame();
		}
		return true;
	}

	static void Print()
	{
		Console.WriteLine("level " + Application.loadedLevelName);
		// These are the controls from the last frame's OnGUI, already offset by any groups.
		// Newlines are escaped so each control fits on one line.
		foreach (GUI.Control c in GUI.drawn) {
			Console.WriteLine("  {0} [{1} {2} {3}x{4}] \"{5}\" {6}{7}", c.kind, c.rect.x, c.rect.y, c.rect.width, c.rect.height,
				c.text.Replace("\n", "\\n"), c.style, c.kind == "HorizontalSlider" ? " value " + c.value : "");
		}
		if (Application.loadedLevelName == "peep") {
			Console.WriteLine("  player {0} FOV {1} colour {2}", player.transform.position, player.followCamera.VerticalFOV,
				flash.renderer.material.colors["_Color"]);
		}
	}
}
