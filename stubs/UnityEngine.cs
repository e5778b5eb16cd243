// A plain stand-in for the Unity engine, not Unity: only the members that the scripts in src/ and
// their host call, and the frame loop (Player) that a Unity player would run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The host's side of the player: it builds each scene and runs the frames.
	public static class Player
	{
		public static Action<string> buildScene;
		public static List<GameObject> objects = new List<GameObject>();
		internal static Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();
		internal static int frameCount, loadFrame = -1;

		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			PlayerPrefs.values.Clear();
			loadFrame = -1;
			Time.time = 0;
		}

		public static void Frame(float dt)
		{
			frameCount++;
			Time.time += Time.deltaTime = dt;
			Send("Start");
			Send("Update");
			foreach (KeyValuePair<IEnumerator, float> r in routines.ToArray())
			{
				if (Time.time >= r.Value)
				{
					Resume(r.Key);
				}
			}
			Send("OnGUI");
			Input.down.Clear();
			if (Application.isLoadingLevel && frameCount > loadFrame)
			{
				loadFrame = -1;
				objects.RemoveAll(o => !o.kept);
				buildScene(Application.loadedLevelName);
			}
		}

		// Only active objects and enabled behaviours get messages.
		static void Send(string message)
		{
			foreach (MonoBehaviour b in objects.ToArray().Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()).Where(b => b.enabled))
			{
				b.Send(message);
			}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				// Only WaitForSeconds yields work here; yielding null or any other object fails at
				// this cast, whereas Unity resumes such coroutines too.
				routines[routine] = Time.time + ((WaitForSeconds)routine.Current).seconds;
			}
			else
			{
				routines.Remove(routine);
			}
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Truth here is only a null check; Unity's also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
		/// <summary>
		/// Removes at once and only GameObjects, unlike Unity, which destroys later in the frame
		/// and also removes a component passed to it.
		/// </summary>
		public static void Destroy(Object obj) { Player.objects.Remove(obj as GameObject); }
		/// <summary>
		/// A component passed here throws on the cast, unlike Unity, which keeps that component's
		/// GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;
		internal bool kept;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour m)
			{
				m.Send("Awake");
			}
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	// World and local angles are one: the scenes here turn no parent.
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		List<Transform> children = new List<Transform>();

		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public int childCount { get { return children.Count; } }

		public Vector3 forward
		{
			get
			{
				float x = eulerAngles.x * Mathf.Deg2Rad, y = eulerAngles.y * Mathf.Deg2Rad;
				return new Vector3((float)(Math.Sin(y) * Math.Cos(x)), (float)-Math.Sin(x), (float)(Math.Cos(y) * Math.Cos(x)));
			}
		}

		public Transform GetChild(int index) { return children[index]; }
		/// <summary>
		/// The child stays in any earlier parent's list, unlike Unity, which moves it.
		/// </summary>
		public void SetParent(Transform parent) { parent.children.Add(this); }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			eulerAngles = new Vector3((float)Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) / Mathf.Deg2Rad, (float)Math.Atan2(d.x, d.z) / Mathf.Deg2Rad, 0);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Start is sent once, before the first Update.
		internal void Send(string message)
		{
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && !(started && message == "Start"))
			{
				m.Invoke(this, null);
			}
			started |= message == "Start";
		}

		/// <summary>
		/// Returns nothing here, where Unity's StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Player.Resume(routine); }
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp(t, 0, 1); }

		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)Math.PI / 180;

		public static float Clamp(float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color white = new Color { r = 1, g = 1, b = 1, a = 1 }, black = new Color { a = 1 };
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size in this stub; Unity reports the real screen or window size.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public enum KeyCode { Escape = 27 }

	// The host moves the mouse, holds and releases its buttons and presses keys between frames.
	public static class Input
	{
		public static Vector3 mousePosition;
		static HashSet<int> held = new HashSet<int>();
		internal static HashSet<int> down = new HashSet<int>();

		public static bool GetMouseButton(int button) { return held.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return down.Contains(button); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains((int)key); }

		public static void Hold(int button) { held.Add(button); down.Add(button); }
		public static void Release(int button) { held.Remove(button); }
		public static void Press(KeyCode key) { down.Add((int)key); }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, float> values = new Dictionary<string, float>();

		public static float GetFloat(string key)
		{
			float value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static int GetInt(string key) { return (int)GetFloat(key); }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool isLoadingLevel { get { return Player.loadFrame >= 0; } }

		public static void LoadLevel(string name)
		{
			// Prints each load, which Unity does not.
			Console.WriteLine("Application.LoadLevel " + name);
			loadedLevelName = name;
			Player.loadFrame = Player.frameCount;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class Texture : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public enum ScaleMode { StretchToFill }

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			Console.WriteLine("GUI.DrawTexture " + image.name + " at " + position.x + "," + position.y + " size " + position.width + "x" + position.height);
		}
	}

	public class Camera : Behaviour
	{
		public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public enum AudioRolloffMode { Custom }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public AudioRolloffMode rolloffMode;
		public bool isPlaying;

		public void Play() { Console.WriteLine("AudioSource plays " + clip.name); isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
		public GameObject selectedObject;
	}
}
