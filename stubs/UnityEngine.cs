// Stand-in for the Unity engine: a scene, messages by name and a frame step; no renderer, physics or audio.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static void Destroy(Object obj) => Engine.destroys.Add(obj);
		public static T FindObjectOfType<T>() => GameObject.Active().SelectMany(g => g.components.OfType<T>()).FirstOrDefault();
		/// <summary>
		/// Unlike Unity, which clones the original, this runs the stored builder to make a new
		/// object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).build();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}
	public class GameObject : Object
	{
		internal static List<GameObject> all = new();
		internal List<Component> components = new();
		internal Func<GameObject> build;
		public string tag;
		public bool activeSelf = true;
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			all.Add(this);
		}
		public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? all.Contains(this));
		public GameObject gameObject => this;
		public Transform transform => GetComponent<Transform>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T AddComponent<T>() where T : Component, new()
		{
			// Unlike Unity, no Awake or OnEnable runs when a component is added.
			var c = new T { name = name, gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => components.OfType<T>().Concat(Children().SelectMany(g => g.GetComponentsInChildren<T>())).ToArray();
		public void SendMessage(string methodName, object value = null)
		{
			// A missing method is skipped silently here, whereas Unity's default SendMessage logs
			// an error when nothing receives it.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				b.Call(methodName, value);
		}
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
				Broadcast(value ? "OnEnable" : "OnDisable");
		}
		void Broadcast(string methodName)
		{
			SendMessage(methodName);
			foreach (GameObject g in Children().Where(g => g.activeSelf))
				g.Broadcast(methodName);
		}
		GameObject[] Children() => all.Where(g => g.transform.parent == transform).ToArray();
		internal static GameObject[] Active() => all.Where(g => g.activeInHierarchy).ToArray();
		public static GameObject Find(string name) => Active().FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Active().FirstOrDefault(g => g.tag == tag);
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Collider collider => gameObject.collider;
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition, eulerAngles, localScale = new(1, 1, 1);
		public Quaternion rotation;
		public Transform root => parent?.root ?? this;
		public Vector3 position
		{
			// Only parent positions add up; unlike Unity, parent rotation and scale are ignored.
			get => (parent?.position ?? default) + localPosition;
			set => localPosition = value - (parent?.position ?? default);
		}
	}
	public class MonoBehaviour : Component
	{
		internal bool started;
		internal object Call(string methodName, object value = null)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
		}
		public void Invoke(string methodName, float time) => Engine.After(time, () => Call(methodName));
		public void StartCoroutine(string methodName) => Run((IEnumerator)Call(methodName));
		static void Run(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.After((routine.Current as WaitForSeconds)?.seconds ?? 0, () => Run(routine));
		}
	}
	// The frame loop, stepped by the start.
	public static class Engine
	{
		internal static List<Object> destroys = new();
		static List<(float time, Action action)> timers = new();
		internal static void After(float seconds, Action action) => timers.Add((Time.time + seconds, action));
		public static void Reset()
		{
			GameObject.all.Clear();
			timers.Clear();
			destroys.Clear();
			Time.time = 0;
			Time.timeScale = 1;
		}
		public static void Step(float deltaTime)
		{
			Time.time += deltaTime * Time.timeScale;
			if (Time.timeScale > 0)
				foreach (GameObject g in GameObject.Active())
					g.SendMessage("FixedUpdate");
			foreach (var timer in timers.Where(t => t.time <= Time.time).ToArray())
			{
				timers.Remove(timer);
				timer.action();
			}
			foreach (MonoBehaviour b in GameObject.Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.started))
			{
				b.started = true;
				// Start runs at the end of a step, after FixedUpdate and timers, whereas Unity
				// calls it before an object's first update.
				b.Call("Start");
			}
			// Only GameObjects leave the scene here, so a destroyed component stays on its object,
			// which Unity would remove.
			GameObject.all.RemoveAll(destroys.Contains);
			destroys.Clear();
		}
	}
	public static class Resources
	{
		static Dictionary<string, GameObject> prefabs = new();
		// A prefab stays inactive, out of the scene; Instantiate builds a copy of its hierarchy.
		public static GameObject Add(string path, Func<GameObject> build) => prefabs[path] = new GameObject(path) { build = build, activeSelf = false };
		public static Object Load(string path) => prefabs.GetValueOrDefault(path);
	}
	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class Rigidbody : Component
	{
		public bool isKinematic;
	}
	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
		/// <summary>
		/// This returns the shared first material, whereas Unity's renderer.material gives an
		/// instantiated copy.
		/// </summary>
		public Material material => materials[0];
	}
	public class Material : Object
	{
		public Color color;
		public Texture mainTexture;
	}
	public class Texture : Object
	{
	}
	public class AudioClip : Object
	{
	}
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Debug.Log("Sound: " + clip.name);
	}
	public class Animation : Component
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}
	public record WaitForSeconds(float seconds);
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	}
	public record struct Quaternion(float x, float y, float z, float w)
	{
		public static Quaternion identity => new(0, 0, 0, 1);
	}
	public record struct Color(float r, float g, float b);
	public static class Time
	{
		public static float time, timeScale = 1;
	}
	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}
	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
