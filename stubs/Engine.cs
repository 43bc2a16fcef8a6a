// Stand-in for the part of the Unity engine that loads scenes and runs frames, for the program
// that does the engine's part here: it registers the build's scenes, loads one, runs frames,
// and hands in clicks, keys and contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();
		static readonly List<(float due, GameObject target)> destroys = new List<(float, GameObject)>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Rect> boxes = new List<Rect>();
		internal static KeyCode released;
		static (float x, float y)? click;
		static string requested;
		static float clock;

		public static string Scene { get; private set; }
		public static bool Quit { get; set; }
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }
		// The GUI boxes drawn in the last frame.
		public static IReadOnlyList<Rect> Boxes { get { return boxes; } }
		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.values; } }

		// Scenes are registered in build order, so the first is build index 0.
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }
		public static string SceneAt(int index) { return scenes[index].Key; }

		public static void Load(string name)
		{
			var scene = scenes.FirstOrDefault(s => s.Key == name);
			if (scene.Value == null)
			{
				Console.Error.WriteLine("Scene '" + name + "' couldn't be loaded: it is not in the build");
				return;
			}
			objects = new List<GameObject>();
			invokes.Clear();
			destroys.Clear();
			boxes.Clear();
			Scene = name;
			Console.WriteLine("scene: " + name);
			scene.Value();
			// As the scene loads, its scripts wake and start; their first Update comes with the next frame.
			Begin();
		}

		static void Begin()
		{
			Each(s => !s.awoken, s => { s.awoken = true; Call(s, "Awake"); }, false);
			Each(s => !s.started, s => { s.started = true; Call(s, "Start"); });
		}

		public static void Frame(float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			boxes.Clear();
			Begin();
			Each(s => s.started, s => Call(s, "Update"));
			Each(s => s.started, s => Call(s, "OnGUI"));
			foreach (var due in invokes.Where(i => i.due <= clock).ToList())
			{
				invokes.Remove(due);
				if (objects.Contains(due.target.gameObject))
					Call(due.target, due.method);
			}
			foreach (var due in destroys.Where(d => d.due <= clock).ToList())
			{
				destroys.Remove(due);
				objects.Remove(due.target);
			}
			click = null;
			released = KeyCode.None;
			if (requested != null)
			{
				var name = requested;
				requested = null;
				Load(name);
			}
		}

		// A click at this screen position during the next frame.
		public static void Click(float x, float y) { click = (x, y); }
		// A key released during the next frame.
		public static void Release(KeyCode key) { released = key; }

		static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> run, bool onlyEnabled = true)
		{
			foreach (var script in objects.ToList().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
				if (script.gameObject.activeSelf && (script.enabled || !onlyEnabled) && when(script))
					run(script);
		}

		internal static void Call(object target, string name, params object[] args)
		{
			var key = (target.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
			try
			{
				method?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				// As in Unity, a script's exception is logged and the frame goes on.
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static bool Hit(Rect r)
		{
			if (click == null)
				return false;
			var a = GUI.matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0));
			var b = GUI.matrix.MultiplyPoint3x4(new Vector3(r.x + r.width, r.y + r.height, 0));
			var (x, y) = click.Value;
			if (x < Math.Min(a.x, b.x) || x > Math.Max(a.x, b.x) || y < Math.Min(a.y, b.y) || y > Math.Max(a.y, b.y))
				return false;
			click = null;
			return true;
		}

		internal static void Request(string name) { requested = name; }
		internal static void InvokeLater(MonoBehaviour target, string method, float time) { invokes.Add((clock + time, target, method)); }
		internal static void DestroyLater(GameObject target, float time) { destroys.Add((clock + time, target)); }
	}
}
