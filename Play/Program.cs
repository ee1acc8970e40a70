// The start: the engine's part of the game as a console program. It builds each scene's objects
// (Scenes.cs), steps the frames and delivers the player's touches, one command a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Reads one command per line from standard input into a single Session until input ends or
	/// "quit" sets Host.quitRequested; in both cases PlayerPrefs are saved before returning 0. The
	/// data folder defaults to "saladbar" under the local application-data folder.
	/// </summary>
	public static int Main(string[] args)
	{
		string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "saladbar");
		// Only a "--data" followed by a value counts, so a trailing "--data" is ignored, and the
		// last pair wins: with "--data a --data b" the folder is "b".
		for (int i = 0; i + 1 < args.Length; i++) if (args[i] == "--data") data = args[i + 1];
		Session s = new Session(data, Console.Out);
		string line;
		while (!Host.quitRequested && (line = Console.ReadLine()) != null) s.Run(line);
		PlayerPrefs.Save();
		return 0;
	}
}

/// <summary>One player at the device: runs commands and prints what changed.</summary>
public class Session
{
	readonly TextWriter output;

	/// <summary>
	/// The error hook is set before Host.Reset, so errors during setup print too. Scenes are
	/// registered before the first "scene main_home" command, which loads the home screen and
	/// reports it like any other command.
	/// </summary>
	public Session(string dataPath, TextWriter output)
	{
		this.output = output;
		// Only the first line of each error is kept, so a message with a stack trace prints as one
		// "error:" line.
		Debug.onError = m => output.WriteLine("error: " + m.Split('\n')[0]);
		Host.Reset(dataPath);
		Scenes.Register();
		Run("scene main_home");
	}

	/// <summary>
	/// Blank lines and lines starting with "#" are skipped. A snapshot is taken before the command,
	/// and after it only when the command reports changes.
	/// </summary>
	public void Run(string line)
	{
		line = line.Trim();
		if (line == "" || line.StartsWith("#")) return;
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The line is already trimmed, so the first word starts at index 0: for "gui   Play Now"
		// the words are gui, Play, Now and rest is "Play Now".
		string rest = line.Substring(w[0].Length).Trim();
		var before = Snapshot();
		bool changes;
		// Only argument and format errors, such as a missing argument or a bad number for wait,
		// are printed; they end the command without a report. Any other exception leaves Run.
		try { changes = Do(w, rest); }
		catch (Exception e) when (e is ArgumentException || e is FormatException) { output.WriteLine(e.Message); return; }
		if (changes) Report(before, Snapshot());
	}

	/// <summary>Runs one command; false for those that change nothing to report.</summary>
	bool Do(string[] w, string rest)
	{
		// Commands that act step the host afterwards, so the frame's reactions show in the report.
		// "scene" steps two frames after loading, "wait" advances time itself, and "prefs" steps
		// nothing but still reports. "show", "quit" and unknown words report nothing.
		switch (w[0])
		{
			case "scene": Application.LoadLevel(rest); Host.Step(); Host.Step(); break;
			case "click": Click(Need(w, 1)); Host.Step(); break;
			case "send": Send(w); Host.Step(); break;
			case "drag": Drag(Need(w, 1), Need(w, 2)); Host.Step(); break;
			case "gui": Gui(rest.Trim('"')); Host.Step(); break;
			// Any argument is ignored; Escape is the only key delivered.
			case "key": Input.Press(KeyCode.Escape); Host.Step(); break;
			// Parsed with the invariant culture, so "wait 1.5" means one and a half seconds on any
			// system locale.
			case "wait": Host.Wait(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
			case "show": Show(rest); return false;
			case "prefs": Prefs(w); break;
			case "quit": Host.quitRequested = true; return false;
			default: output.WriteLine("commands: scene NAME | click PATH | send PATH METHOD [ARG] | drag PATH ONTO | gui LABEL | key escape | wait SECONDS | show PATH | prefs [KEY [VALUE]] | quit"); return false;
		}
		return true;
	}

	string Need(string[] w, int i)
	{
		// Run catches this and prints "missing argument".
		if (i >= w.Length) throw new ArgumentException("missing argument");
		return w[i];
	}

	/// <summary>
	/// Prints why nothing was found and returns null, and each caller stops on null. With active
	/// true only active objects qualify, and the message says so.
	/// </summary>
	GameObject Find(string path, bool active)
	{
		GameObject go = Host.Find(path, active);
		if (go == null) output.WriteLine("no " + (active ? "active " : "") + "object " + path);
		return go;
	}

	/// <summary>Touches and collisions, as in Unity, involve only enabled colliders.</summary>
	static bool Solid(GameObject go)
	{
		// One enabled collider of either kind is enough.
		return go.GetComponents<Collider>().Any(c => c.enabled) || go.GetComponents<Collider2D>().Any(c => c.enabled);
	}

	bool Clickable(GameObject go)
	{
		bool ok = Solid(go);
		if (!ok) output.WriteLine(Host.PathOf(go) + " takes no touch");
		return ok;
	}

	public void Click(string path)
	{
		GameObject go = Find(path, true);
		if (go == null || !Clickable(go)) return;
		// The pointer is moved onto the object before RunStarts and the down and up messages, so
		// handlers that read Input.mousePosition see the touched spot.
		Input.mousePosition = go.transform.position;
		Host.RunStarts();
		Host.Message(go, "OnMouseDown");
		Host.Message(go, "OnMouseUp");
	}

	public void Drag(string path, string onto)
	{
		// Both paths are looked up before either is checked, so both missing objects are reported.
		GameObject go = Find(path, true), target = Find(onto, true);
		if (go == null || target == null || !Clickable(go)) return;
		// The drag presses at the source, then moves the pointer to the target and sends
		// OnMouseDrag. If the target has an enabled collider, OnCollisionEnter and then
		// OnCollisionStay go to each object with the other as partner. Then the pointer is
		// released.
		Host.RunStarts();
		Input.mousePosition = go.transform.position;
		Host.Message(go, "OnMouseDown");
		Input.mousePosition = target.transform.position;
		Host.Message(go, "OnMouseDrag");
		bool touching = Solid(target);
		if (touching) foreach (string m in new[] { "OnCollisionEnter", "OnCollisionStay" })
		{
			Host.Message(go, m, new Collision(target));
			Host.Message(target, m, new Collision(go));
		}
		Host.Message(go, "OnMouseUp");
		// OnMouseUp may remove or deactivate either object, so the exits go out only if both still
		// test true and are active in the hierarchy.
		if (touching && go && target && go.activeInHierarchy && target.activeInHierarchy)
		{
			Host.Message(go, "OnCollisionExit", new Collision(target));
			Host.Message(target, "OnCollisionExit", new Collision(go));
		}
	}

	/// <summary>
	/// "send PATH METHOD [ARG]" calls a method by name through SendMessage after Host.RunStarts;
	/// words after the fourth are ignored.
	/// </summary>
	public void Send(string[] w)
	{
		GameObject go = Find(Need(w, 1), true);
		if (go == null) return;
		object arg = null;
		// The argument is the active object at that path if one exists, otherwise the word itself,
		// so "send bin Take 5" passes the string "5", not a number.
		if (w.Length > 3) arg = (object)Host.Find(w[3], true) ?? w[3];
		Host.RunStarts();
		go.SendMessage(Need(w, 2), arg);
	}

	/// <summary>
	/// Runs one GUI pass with the label marked pressed: GUI.shown is emptied and OnGUI goes to
	/// every active object. Afterwards the label must appear in GUI.shown; if it does not, the
	/// labels that did appear are listed.
	/// </summary>
	public void Gui(string label)
	{
		GUI.pressed = label;
		GUI.shown.Clear();
		// The finally clears the pressed label even if a handler throws, so later frames see no
		// button pressed.
		try
		{
			// ToList fixes the set of objects before any OnGUI runs, so handlers that create or
			// destroy objects do not change the sequence being walked.
			foreach (GameObject g in Host.AllObjects().Where(g => g.activeInHierarchy).ToList())
				Host.Message(g, "OnGUI");
		}
		finally { GUI.pressed = null; }
		if (!GUI.shown.Contains(label)) output.WriteLine("no button " + label + " (buttons: " + string.Join(", ", GUI.shown) + ")");
	}

	void Show(string path)
	{
		// Inactive objects are included. The object and its direct children print, one level deep,
		// and children under an inactive parent show as "hidden".
		GameObject go = Find(path, false);
		if (go == null) return;
		output.WriteLine(Host.PathOf(go) + ": " + State(go));
		foreach (Transform c in go.transform) output.WriteLine("  " + c.name + ": " + State(c.gameObject));
	}

	void Prefs(string[] w)
	{
		// "prefs" alone lists every key, "prefs KEY" shows one or "(none)", and "prefs KEY
		// VALUE..." joins the words with single spaces, sets the key and saves at once.
		if (w.Length == 1) { foreach (string k in PlayerPrefs.Keys) output.WriteLine(k + " = " + PlayerPrefs.Show(k)); return; }
		if (w.Length == 2) { output.WriteLine(w[1] + " = " + (PlayerPrefs.Show(w[1]) ?? "(none)")); return; }
		string value = string.Join(" ", w.Skip(2));
		// A number is stored as an int only while the key has no string value, so a key that
		// already holds text stays a string: "prefs coins 500" sets an int, "prefs title big win"
		// sets a string.
		if (int.TryParse(value, out int n) && PlayerPrefs.GetString(w[1]) == "") PlayerPrefs.SetInt(w[1], n);
		else PlayerPrefs.SetString(w[1], value);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The first part is "on", "hidden" (active itself but under an inactive parent) or "off"
	/// (inactive itself). With own true, as in snapshots, only the object's own flag counts, so a
	/// parent's change shows on the parent alone. The parts follow a fixed order, e.g. "on, tag
	/// empty, slider 0.50".
	/// </summary>
	static string State(GameObject go, bool own = false)
	{
		var parts = new List<string> { go.activeSelf && (own || go.activeInHierarchy) ? "on" : (go.activeSelf ? "hidden" : "off") };
		if (go.tag != "Untagged") parts.Add("tag " + go.tag);
		UILabel label = go.GetComponent<UILabel>();
		if (label != null) parts.Add("\"" + label.text + "\"");
		GUIText gt = go.GetComponent<GUIText>();
		if (gt != null) parts.Add("\"" + gt.text + "\"");
		UI2DSprite sprite = go.GetComponent<UI2DSprite>();
		if (sprite != null) parts.Add("fill " + sprite.fillAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
		UISlider slider = go.GetComponent<UISlider>();
		if (slider != null) parts.Add("slider " + slider.value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		if (sr != null && sr.sprite != null) parts.Add("sprite " + sr.sprite.name);
		return string.Join(", ", parts);
	}

	/// <summary>
	/// One moment's state for Report: object states by path, prefs as shown text, the number of
	/// clips each AudioSource has played so far, and the service lines.
	/// </summary>
	class Shot
	{
		public string scene;
		public Dictionary<string, string> objects = new Dictionary<string, string>();
		public Dictionary<string, string> prefs = new Dictionary<string, string>();
		public Dictionary<AudioSource, int> sounds = new Dictionary<AudioSource, int>();
		public HashSet<string> services = new HashSet<string>();
	}

	/// <summary>What the outside services hold: Google Play, the banner ad, the store.</summary>
	static IEnumerable<string> Services()
	{
		// Report compares these lines as a set, so only lines that are new after a command print,
		// and facts that vanish print nothing. Scores are numbered by list position from 1, and
		// newlines in saved games are flattened so each save stays one line.
		var gp = com.games.apps.main.MainPanelActivity.ctx;
		yield return "google play: " + (gp.signedIn ? "signed in" : "signed out") + (gp.shownList == null ? "" : ", showing " + gp.shownList);
		foreach (string a in gp.unlocked.Distinct()) yield return "google play: achievement " + a + " unlocked";
		foreach (var kv in gp.steps) yield return "google play: achievement " + kv.Key + " at " + kv.Value + " steps";
		for (int i = 0; i < gp.scores.Count; i++) yield return "google play: score " + gp.scores[i].Value + " on " + gp.scores[i].Key + " (#" + (i + 1) + ")";
		foreach (var kv in gp.savedGames) yield return "google play: saved game " + kv.Key + " = " + kv.Value.Replace("\n", " ").Replace("\r", "").Trim();
		for (int i = 0; i < Billing.BillingService.purchases.Count; i++) yield return "store: purchase #" + (i + 1) + " " + Billing.BillingService.purchases[i];
		yield return "banner ad: " + (GoogleMobileAds.Api.BannerView.onScreen == null ? "hidden" : "shown");
	}

	static Shot Snapshot()
	{
		Shot s = new Shot { scene = Application.loadedLevelName };
		foreach (GameObject g in Host.AllObjects())
		{
			string p = Host.PathOf(g), key = p;
			// Objects sharing a path get numbered keys in the order Host.AllObjects returns them:
			// two at "level_1/plate" become "level_1/plate" and "level_1/plate#2".
			for (int i = 2; s.objects.ContainsKey(key); i++) key = p + "#" + i;
			s.objects[key] = State(g, true);
			foreach (AudioSource a in g.GetComponents<AudioSource>()) s.sounds[a] = a.played.Count;
		}
		foreach (string k in PlayerPrefs.Keys) s.prefs[k] = PlayerPrefs.Show(k);
		s.services.UnionWith(Services());
		return s;
	}

	void Report(Shot a, Shot b)
	{
		// A scene change prints the new scene name in place of the object diff. Otherwise new
		// objects print with "+", changed ones indented and vanished ones with "-". Sounds,
		// service lines and prefs are reported in both cases, prefs only when new or changed,
		// never when removed.
		if (a.scene != b.scene) output.WriteLine("scene " + b.scene);
		else
		{
			foreach (var kv in b.objects)
			{
				if (!a.objects.TryGetValue(kv.Key, out string old)) output.WriteLine("+ " + kv.Key + ": " + kv.Value);
				else if (old != kv.Value) output.WriteLine("  " + kv.Key + ": " + kv.Value);
			}
			foreach (string k in a.objects.Keys.Where(k => !b.objects.ContainsKey(k))) output.WriteLine("- " + k);
		}
		foreach (var kv in b.sounds)
		{
			// A source missing from the earlier snapshot leaves n at 0, so all its clips print.
			// One that had played 2 clips and now has 3 prints only the third.
			a.sounds.TryGetValue(kv.Key, out int n);
			foreach (AudioClip c in kv.Key.played.Skip(n)) output.WriteLine("sound " + (c == null ? "(none)" : c.name) + " on " + Host.PathOf(kv.Key.gameObject));
		}
		foreach (string line in b.services) if (!a.services.Contains(line)) output.WriteLine(line);
		foreach (var kv in b.prefs)
			if (!a.prefs.TryGetValue(kv.Key, out string old) || old != kv.Value) output.WriteLine("prefs " + kv.Key + " = " + kv.Value);
	}
}
