// The scenes: each builder creates the objects that a scene's scripts look up by name and path,
// with the scripts the game puts on them and their inspector fields, and registers the prefabs and
// Resources the scripts instantiate. Art and sound are blank placeholders.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("main_home", MainHome);
		Host.RegisterScene("levelScreen_saladbar", LevelScreenSaladBar);
		Host.RegisterScene("saladBar_gameplay", SaladBarGameplay);
		Host.RegisterScene("store_saladBar", StoreSaladBar);
		Host.RegisterScene("levelScreen_forth", LevelScreenForth);
		Host.RegisterScene("forth_gameplay", ForthGameplay);
		Host.RegisterScene("store_forth", StoreForth);
	}

	/// <summary>The object at path, made with any missing parents; the last part's active state as given.</summary>
	public static GameObject Node(string path, bool active = true)
	{
		Transform parent = null;
		foreach (string part in path.Split('/'))
		{
			Transform next = parent == null
				? Host.AllObjects().Where(g => g.transform.parent == null && g.name == part).Select(g => g.transform).FirstOrDefault()
				: parent.Find(part);
			if (next == null)
			{
				next = new GameObject(part).transform;
				if (parent != null) next.SetParent(parent);
			}
			parent = next;
		}
		parent.gameObject.SetActive(active);
		return parent.gameObject;
	}

	public static T Add<T>(this GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

	public static UILabel Label(string path, string text = "", bool active = true)
	{
		UILabel l = Node(path, active).Add<UILabel>();
		l.text = text;
		return l;
	}

	public static Sprite Art(string name) { return Host.Asset<Sprite>(name); }
	public static AudioClip Clip(string name) { return Host.Asset<AudioClip>(name); }

	/// <summary>The object kept across scenes that every scene finds by name.</summary>
	static void Engine()
	{
		if (GameObject.Find("Engine") != null) return;
		GameObject engine = new GameObject("Engine");
		Object.DontDestroyOnLoad(engine);
		engine.Add<LeaderboardScript_New>();
		engine.Add<saveDataNew>();
		engine.Add<adtest>();
		engine.Add<TestleaderBoard>();
	}

	/// <summary>The effects player, the background music and the camera every scene has.</summary>
	static void SoundAndCamera()
	{
		GameObject sound = Node("SoundController");
		NewSoundController nsc = sound.Add<NewSoundController>();
		nsc.audioSources = new[] { Node("SoundController/source0").Add<AudioSource>(), Node("SoundController/source1").Add<AudioSource>() };
		nsc.bgAudio = Node("SoundController/bgMusic").Add<AudioSource>();
		foreach (var f in typeof(NewSoundController).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			f.SetValue(nsc, Clip(f.Name));
		nsc.bgAudio.gameObject.Add<changeRandomBGSOUND>().bgMusics = new[] { Clip("bgMusic") };

		GameObject cam = Node("Main Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.tag = "MainCamera";
		cam.Add<Camera>().aspect = 16f / 9f;
		GameObject bg = Node("background");
		bg.transform.localScale = new Vector3(19.2f, 10.8f, 1);
		cam.Add<cam2Set>().spriteToFitTo = bg.Add<SpriteRenderer>();
	}
}
