using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Starts the game as Play does (Play/Scenes.cs, one frame), with the scripts' static state as at a
// program start, a seeded Random and PlayerPrefs in a file of its own.
public abstract class GameTest : IDisposable
{
	static readonly Dictionary<FieldInfo, object> initial = typeof(MainManager).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.ToDictionary(f => f, f => f.GetValue(null));

	readonly string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".txt");
	protected readonly StringWriter screen = new StringWriter();
	protected Session play;

	protected GameTest()
	{
		PlayerPrefs.path = prefs;
		Start();
	}

	// A new run of the program, with the saved game as it is.
	protected void Start()
	{
		foreach (var pair in initial)
		{
			pair.Key.SetValue(null, pair.Value is ICloneable copy && !(pair.Value is string) ? copy.Clone() : pair.Value);
		}
		UnityEngine.Random.InitState(7);
		play = new Session(screen);
	}

	protected void Restart()
	{
		Application.Quit();
		Start();
	}

	protected void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			play.Do(command);
		}
	}

	protected static T Get<T>(string path)
	{
		return Session.Find(path).GetComponent<T>();
	}

	protected static bool Shown(string path)
	{
		return Session.Find(path).activeInHierarchy;
	}

	protected static string TextOf(string path)
	{
		return Get<Text>(path).text;
	}

	// Runs frames until the war's enemy has attacked and it is the player's turn again.
	protected static void UntilPlayerTurn(WarManager wm)
	{
		for (int i = 0; i < 600 && !wm.playerTurn; i++)
		{
			Engine.Frame(Session.Step);
		}
		Assert.True(wm.playerTurn);
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}
}
