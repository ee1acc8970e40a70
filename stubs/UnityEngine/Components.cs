// Stand-in for Unity's built-in components and assets (colliders, renderers, sprites, audio,
// Animator, Camera, GUIText): only the members that src calls. Nothing is drawn or heard; what
// the scripts set is kept so that Play and the tests can read it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object { }
	public class AudioClip : Object
	{
		/// <summary>A blank clip still takes a moment to play, so a source is busy meanwhile.</summary>
		public float length = 0.5f;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider { }
	public class Collider2D : Behaviour { }
	public class PolygonCollider2D : Collider2D { }

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public Bounds bounds
		{
			get { return new Bounds { center = transform.position, extents = transform.localScale * 0.5f }; }
		}
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}
	public class TrailRenderer : Renderer { }

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }
		/// <summary>Parameters return to their defaults when the object is switched off.</summary>
		internal void ResetParameters() { parameters.Clear(); }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool mute;
		bool playing;
		double busyUntil;
		/// <summary>Every clip this source has played, oldest first.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();
		public bool isPlaying { get { return playing || Host.realtime < busyUntil; } }
		public void Play() { playing = true; if (clip != null) played.Add(clip); }
		public void Stop() { playing = false; busyUntil = 0; }
		public void PlayOneShot(AudioClip c)
		{
			played.Add(c);
			busyUntil = System.Math.Max(busyUntil, Host.realtime + (c == null ? 0 : c.length));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour
	{
		public float aspect = 16f / 9f;
		public float orthographicSize = 5f;
		public static Camera main
		{
			get { return Host.AllObjects().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
		/// <summary>Screen and world share units here, so a touch lands where it is given.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3(p.x, p.y, transform.position.z + p.z); }
	}
}
