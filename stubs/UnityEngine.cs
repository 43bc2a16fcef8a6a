// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts
// call. Nothing is drawn and no physics runs; Engine.cs below does the engine's part of loading
// scenes and running frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// The object leaves the scene at the end of the frame in which t seconds of game time have run out.
		public static void Destroy(Object obj, float t = 0f)
		{
			// Only GameObjects can be destroyed here: the cast throws for a component, which Unity
			// would remove from its object.
			Engine.DestroyLater((GameObject)obj, t);
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the method on every script of this object that has one, whatever its access.
		public void SendMessage(string methodName, object value)
		{
			foreach (var script in GetComponents<MonoBehaviour>())
				Engine.Call(script, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Console.Error.WriteLine(message); }
		public void Invoke(string methodName, float time) { Engine.InvokeLater(this, methodName, time); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public override string ToString() { return Format.Of(x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		public override string ToString() { return Format.Of(x, y, z, w); }
	}

	static class Format
	{
		public static string Of(params float[] values)
		{
			return "(" + string.Join(", ", values.Select(v => v.ToString("0.##", CultureInfo.InvariantCulture))) + ")";
		}
	}

	// Translation, rotation and scale; the bottom row is always 0 0 0 1.
	public struct Matrix4x4
	{
		float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			float x = q.x, y = q.y, z = q.z, w = q.w;
			return new Matrix4x4 {
				m00 = (1 - 2 * (y * y + z * z)) * s.x, m01 = 2 * (x * y - z * w) * s.y, m02 = 2 * (x * z + y * w) * s.z, m03 = pos.x,
				m10 = 2 * (x * y + z * w) * s.x, m11 = (1 - 2 * (x * x + z * z)) * s.y, m12 = 2 * (y * z - x * w) * s.z, m13 = pos.y,
				m20 = 2 * (x * z - y * w) * s.x, m21 = 2 * (y * z + x * w) * s.y, m22 = (1 - 2 * (x * x + y * y)) * s.z, m23 = pos.z,
			};
		}

		public Vector3 MultiplyPoint3x4(Vector3 p)
		{
			return new Vector3(m00 * p.x + m01 * p.y + m02 * p.z + m03,
				m10 * p.x + m11 * p.y + m12 * p.z + m13,
				m20 * p.x + m21 * p.y + m22 * p.z + m23);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUIStyle { }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		/// <summary>
		/// Records the rect for Engine.Boxes and draws nothing; text and style are ignored, where
		/// Unity would draw the box.
		/// </summary>
		public static void Box(Rect position, string text, GUIStyle style) { Engine.boxes.Add(position); }

		// True when this frame's click falls on the button; the click is then used up.
		public static bool Button(Rect position, string text, GUIStyle style) { return Engine.Hit(position); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 x 800, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only and lost when the process ends, unlike Unity, which saves prefs to
		/// disk.
		/// </summary>
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out var v) && v is float f ? f : 0f; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.Request(name); }
		public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }

		public static void Quit()
		{
			// Only sets a flag and prints; the program stops when its command loop next checks,
			// whereas Unity closes the player.
			Engine.Quit = true;
			Console.WriteLine("quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		/// <summary>
		/// Only the single key handed to Engine.Release counts, unlike Unity, where several keys
		/// can be released in one frame.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) { return key == Engine.released; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour { public float volume = 1f; }

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Rigidbody : Component { public bool isKinematic; }
	public class Collider : Behaviour { }
	public class TerrainCollider : Collider { }
	public class Terrain : Behaviour { }
	public class Sprite : Object { }

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1f;
		public Sprite sprite;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
	}

	public class Text : Behaviour { public string text; }
	public class Slider : Behaviour { public float value; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) { Engine.Request(Engine.SceneAt(sceneBuildIndex)); }
	}
}
