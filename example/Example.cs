// The start: does Unity's part for the game's scripts. It builds each scene's objects with the
// links the inspector would set, runs frames, and turns typed commands into touches, keys and
// contacts (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
	/// <summary>
	/// Set by the first Register; Engine.AddScene only appends, so running it again, as each test's
	/// base constructor does, would add every scene twice.
	/// </summary>
	static bool registered;

	/// <summary>
	/// Reads one command per line until input ends or a script quits; a failing command is printed
	/// and the loop goes on.
	/// </summary>
	static void Main()
	{
		Start();
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Do(line);
			}
			catch (Exception e)
			{
				// Handlers run through MethodInfo.Invoke arrive wrapped in a
				// TargetInvocationException; its inner exception holds the script's own message.
				Console.WriteLine("can't do '" + line + "': " + (e.InnerException ?? e).Message);
			}
		}
	}

	public static void Start()
	{
		Register();
		Engine.Load("Splash");
	}

	// The build's scenes, in build order.
	public static void Register()
	{
		// Set on every call, ahead of the guard, so numbers printed through the current culture,
		// as in Show, use a dot.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (registered)
			return;
		registered = true;
		// Build indexes follow this order: Splash 0, Truck 1, MainMenu 2, Levels 3, GameOver 4,
		// LevelComplete 5, then the fenridex scenes 6 to 15.
		Engine.AddScene("Splash", () => Add<Startappsc>("Startappsc"));
		Engine.AddScene("Truck", () => Truck(0));
		Engine.AddScene("MainMenu", Menu);
		Engine.AddScene("Levels", () => Layout(Add<Levels>("Levels")));
		Engine.AddScene("GameOver", () => {
			Layout(Add<GameOver>("GameOver"));
			Add<IntersAd>("IntersAd");
		});
		Engine.AddScene("LevelComplete", () => Layout(Add<Loading>("Loading")));
		for (int level = 1; level <= 10; level++)
		{
			// A copy per pass: all the lambdas share the one for variable, so capturing it would
			// build every scene with 11.
			int n = level;
			// Level 1 is fenridex3, 2 is fenridex4, 3 is fenridex6 and 10 is fenridex13; there is
			// no fenridex5.
			Engine.AddScene("fenridex" + (n < 3 ? n + 2 : n + 3), () => Truck(n));
		}
	}

	// level 0 is the Truck scene, which runs the level saved as "Level"; the older fenridex
	// scenes hold their own level's PlayerPrefsN.
	static void Truck(int level)
	{
		if (level > 0)
			new GameObject("PlayerPrefs" + level).AddComponent(GameType("PlayerPrefs" + level));
		// Tractor() and tag checks such as GateTrigger's find the truck by this tag; its Collider
		// is what the enter command hands to OnTriggerEnter.
		var truck = new GameObject("Truck") { tag = "tractor" };
		truck.AddComponent<Collider>();
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<RCCCarControllerV2>();

		var gui = Add<GUIManager>("GUIManager");
		gui.PausePanel = Make("PausePanel");
		gui.GameOverPanel = Make("GameOverPanel");
		gui.Rcccanvas = Make("RCCCanvas");
		gui.LevelComplete = Make("LevelCompletePanel");
		gui.Loading = Make("LoadingPanel");
		gui.Race = Add<Image>("Race").gameObject;
		gui.Reverse = Add<Image>("Reverse").gameObject;
		gui.GearChangeButton = Add<Image>("GearChangeButton").gameObject;
		foreach (var button in new[] { gui.Race, gui.Reverse, gui.GearChangeButton })
			button.AddComponent<Button>();
		gui.InitialTexture = new Sprite { name = "RaceSprite" };
		gui.ReverseTexture = new Sprite { name = "ReverseSprite" };
		gui.Tractor = truck;
		gui.myterrain = Add<Terrain>("Terrain");
		gui.myterrain.gameObject.AddComponent<TerrainCollider>();
		gui.Mycam = Add<RCCCarCamera>("Camera").gameObject;

		var timer = Add<Timer>("Timer");
		timer.HealthBar = Add<Image>("HealthBar");
		timer.Expressions = Add<Text>("Expressions");
		timer.Straws = Make("Straws");
		timer.Barrels = Make("Barrels");
		timer.Boxes = Make("Boxes");

		var placements = Add<TruckPlacements>("TruckPlacements");
		placements.Levels = Enumerable.Range(1, 10).Select(i => Make("Map" + i)).ToArray();
		placements.Placements = Enumerable.Range(1, 10).Select(i => {
			var point = Make("Start" + i);
			// Start i lies at (10i, 0, 5i) facing 36i degrees, so Start3 is at (30, 0, 15), turned
			// 108 degrees.
			point.transform.position = new Vector3(10 * i, 0, 5 * i);
			point.transform.rotation = AboutY(36 * i);
			return point;
		}).ToArray();
		placements.Truck = truck;

		Add<Parking>("Parking").gameObject.AddComponent<Collider>();
		Add<Luggage>("Luggage");
		for (int i = 1; i <= 3; i++)
			Add<destroyer>("Cargo" + i);
		var cargo = Find("Cargo1");
		cargo.AddComponent<Rigidbody>();
		cargo.AddComponent<Stoprotation>().Truck = truck;
		Make("Ground").layer = 10;
		Make("GameOverZone").tag = "gameover";
		Add<Levelfail>("Levelfail");
		Add<GateAnimPlay>("Gate").gameObject.AddComponent<Animation>();
		Add<GateTrigger>("GateTrigger").gameObject.AddComponent<Collider>();
		Add<TractorPoint>("TractorPoint").Tractor = truck;
		Add<WheelRotations>("Wheel").tyre = Make("Tyre");
		// Drop zones exist only for levels 5 to 9, the scenes fenridex8 to fenridex12.
		if (level >= 5 && level <= 9)
		{
			var zone = new GameObject("DropZone");
			zone.AddComponent(GameType("DropZone" + level));
			zone.AddComponent<Collider>();
		}
	}

	static void Menu()
	{
		var menu = Add<MenuManager>("MenuManager");
		menu.MainPanel = Make("MainPanel");
		menu.LevelSelection = Make("LevelSelection");
		menu.LevelSelection.SetActive(false);
		menu.Loading = Make("LoadingPanel");
		menu.Levelstext = Add<Text>("LevelsText");
		// By reflection because the buttons are separate fields BLevel2 to BLevel10.
		for (int i = 2; i <= 10; i++)
			typeof(MenuManager).GetField("BLevel" + i).SetValue(menu, Add<Button>("BLevel" + i));

		var settings = Add<SettingScript>("SettingScript");
		settings.ButtonsTick = Make("ButtonsTick");
		settings.SteeringTick = Make("SteeringTick");
		settings.TiltTick = Make("TiltTick");
		settings.MusicSlider = Add<Slider>("MusicSlider");
		Add<AudioSource>("MainmenuSound");

		// Thirty stars, three per level: level n owns Star(3n-2) to Star(3n).
		Add<Stars>("Stars").FilledStars = Enumerable.Range(1, 30).Select(i => Make("Star" + i)).ToArray();
		Add<ResetNextOnStart>("ResetNextOnStart");
		Add<ResetNextOnFocusLoss>("ResetNextOnFocusLoss");
		Add<StartAppBackPlugin>("StartAppBackPlugin");
		Layout(Add<MainMenu>("MainMenu"));
	}

	static GameObject Make(string name) { return new GameObject(name); }
	static T Add<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }
	static Type GameType(string name) { return typeof(Timer).Assembly.GetType(name); }
	/// <summary>
	/// y and w are the sine and cosine of half the angle, hence degrees * PI / 360; 90 degrees
	/// gives (0, 0.71, 0, 0.71).
	/// </summary>
	static Quaternion AboutY(float degrees) { return new Quaternion(0, MathF.Sin(degrees * MathF.PI / 360), 0, MathF.Cos(degrees * MathF.PI / 360)); }
	static IEnumerable<FieldInfo> RectFields(object script) { return script.GetType().GetFields().Where(f => f.FieldType == typeof(Rect)); }

	// Each Rect field gets its own place on the 1280 x 800 screen, eight to a row.
	static void Layout(MonoBehaviour script)
	{
		int i = 0;
		foreach (var field in RectFields(script))
		{
			// Column i % 8, row i / 8: field 0 at (0, 0), field 9 at (160, 100), each 150 x 90
			// with 10 px gaps; from field 64 on, boxes fall below y 800.
			field.SetValue(script, new Rect(i % 8 * 160, i / 8 * 100, 150, 90));
			i++;
		}
	}

	static IEnumerable<MonoBehaviour> Scripts() { return Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList(); }
	/// <summary>
	/// Unlike GameObject.Find, this finds inactive objects too, and an unknown name fails the
	/// command.
	/// </summary>
	static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object named " + name); }
	/// <summary>
	/// Throws where no truck was built, so enter and drive work only in the Truck and fenridex
	/// scenes.
	/// </summary>
	static GameObject Tractor() { return Engine.Objects.First(o => o.tag == "tractor"); }
	static float F(string number) { return float.Parse(number, CultureInfo.InvariantCulture); }
	static void Frame() { Engine.Frame(0.1f); }

	public static void Do(string line)
	{
		// A blank line gives no words, so FirstOrDefault is null and nothing runs.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault())
		{
			case null:
				return;
			case "wait":
				// Rounds to whole 0.1 s frames: wait 1.8 runs 18, wait 0.4 runs 4; it stops early
				// once a script quits.
				for (int i = (int)Math.Round(F(w[1]) / 0.1f); i > 0 && !Engine.Quit; i--)
					Frame();
				return;
			case "click":
				Click(w[1]);
				break;
			case "slide":
				// The slider's change event is wired to SettingScript.MusicSchange in the scene.
				var settings = Scripts().OfType<SettingScript>().First();
				// Setting value raises nothing here, so the handler is called by hand.
				settings.MusicSlider.value = F(w[1]);
				settings.MusicSchange();
				break;
			case "enter":
				Find(w[1]).SendMessage("OnTriggerEnter", Tractor().GetComponent<Collider>());
				break;
			case "hit":
				GameObject a = Find(w[1]), b = Find(w[2]);
				a.SendMessage("OnCollisionEnter", new Collision(b));
				b.SendMessage("OnCollisionEnter", new Collision(a));
				break;
			case "drive":
				var tractor = Tractor();
				tractor.transform.position = new Vector3(F(w[1]), 0, F(w[2]));
				tractor.transform.rotation = Find("Tyre").transform.rotation = AboutY(F(w[3]));
				tractor.GetComponent<RCCCarControllerV2>().speed = F(w[4]);
				break;
			case "key":
				Engine.Release(Enum.Parse<KeyCode>(w[1]));
				break;
			case "focus":
				foreach (var o in Engine.Objects.ToList())
					o.SendMessage("OnApplicationFocus", bool.Parse(w[1]));
				return;
			case "show":
				if (w.Length > 1)
					Show(Find(w[1]));
				else
					Show();
				return;
			default:
				throw new ArgumentException("unknown command");
		}
		// Only commands that break reach this frame; it lets OnGUI use a pending click and Update
		// see the released key before Engine clears both.
		Frame();
	}

	// A public method of a script is a UI button's handler; a public Rect of an OnGUI script is
	// clicked at its centre. Class.NAME picks the script.
	static void Click(string name)
	{
		var parts = name.Split('.');
		foreach (var script in Scripts().Where(s => parts.Length == 1 || s.GetType().Name == parts[0]))
		{
			var type = script.GetType();
			// The last part is the member name; a method declared on a base class, such as
			// ToString, is skipped.
			var method = type.GetMethod(parts[^1], Type.EmptyTypes);
			if (method != null && method.DeclaringType == type)
			{
				method.Invoke(script, null);
				return;
			}
			var field = type.GetField(parts[^1]);
			if (field?.FieldType == typeof(Rect))
			{
				var r = (Rect)field.GetValue(script);
				// The centre goes through GUI.matrix: Rect(160, 0, 150, 90) with the identity
				// matrix clicks at (235, 45), which lands only if the next frame's GUI.Button
				// covers that point.
				var at = GUI.matrix.MultiplyPoint3x4(new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0));
				Engine.Click(at.x, at.y);
				return;
			}
		}
		throw new ArgumentException("nothing to click named " + name);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Engine.Scene + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
		Console.WriteLine("prefs: " + string.Join(" ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
		// Names each Rect field equal to a rect boxed in the last frame; fields holding the same
		// rect are all listed.
		var boxes = Scripts().SelectMany(s => RectFields(s).Where(f => Engine.Boxes.Contains((Rect)f.GetValue(s))).Select(f => f.Name));
		if (boxes.Any())
			Console.WriteLine("boxes drawn: " + string.Join(" ", boxes));
	}

	static void Show(GameObject o)
	{
		Console.WriteLine(o.name + ": active " + o.activeSelf + ", position " + o.transform.position + ", rotation " + o.transform.rotation);
		// Engine-side components only, without Transform or game scripts; members inherited from
		// Component and Object, such as name, are left out.
		foreach (var c in o.GetComponents<Component>().Where(c => !(c is Transform) && c.GetType().Assembly != typeof(Timer).Assembly))
		{
			var members = c.GetType().GetFields().Cast<MemberInfo>().Concat(c.GetType().GetProperties())
				.Where(m => m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(UnityEngine.Object))
				.Select(m => m.Name + " " + (m is FieldInfo f ? f.GetValue(c) : ((PropertyInfo)m).GetValue(c)));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", members));
		}
	}
}
