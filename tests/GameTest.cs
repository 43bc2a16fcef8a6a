using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state (prefs, time, their static flags), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from cleared prefs and loads its scene fresh through the start's own scenes.
public abstract class GameTest
{
	protected GameTest()
	{
		Example.Register();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.Quit = false;
	}

	// Loads the scene, types the commands, and returns what the game printed.
	protected static string Open(string scene, params string[] commands)
	{
		return Capture(() => {
			Engine.Load(scene);
			Do(commands);
		});
	}

	protected static string Type(params string[] commands) { return Capture(() => Do(commands)); }

	static void Do(string[] commands)
	{
		foreach (var command in commands)
			Example.Do(command);
	}

	static string Capture(Action run)
	{
		var output = new StringWriter();
		TextWriter stdout = Console.Out, stderr = Console.Error;
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		try
		{
			run();
		}
		finally
		{
			Console.SetOut(stdout);
			Console.SetError(stderr);
		}
		return output.ToString();
	}

	protected static GameObject Obj(string name) { return Engine.Objects.First(o => o.name == name); }
	protected static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
	protected static bool Active(string name) { return Obj(name).activeSelf; }
	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	protected static int Count(string output, string line) { return output.Split('\n').Count(l => l.Trim() == line); }
}
