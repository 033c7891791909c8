using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene, clock and prefs are global, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and empty prefs, kept in a file of the test run's own.
/// </summary>
public abstract class SceneTest
{
	static SceneTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt"));
		Console.SetError(TextWriter.Null);
	}

	protected SceneTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
	}

	// A script on an object of its own in a freshly loaded scene, its empty references filled;
	// setup runs before Awake, as the scene's saved fields would. With hidden, the scene starts
	// with every referenced object inactive and every button locked.
	protected static T Load<T>(Action<T> setup = null, bool hidden = false) where T : MonoBehaviour
	{
		T script = null;
		Engine.LoadScene("Test", () =>
		{
			script = new GameObject(typeof(T).Name).AddComponent<T>();
			setup?.Invoke(script);
			Engine.Fill(script);
			foreach (FieldInfo f in typeof(T).GetFields())
			{
				if (!hidden) break;
				if (f.GetValue(script) is GameObject g) g.SetActive(false);
				if (f.GetValue(script) is Button b) b.interactable = false;
			}
		});
		return script;
	}

	// What a call prints on standard output.
	protected static string Printed(Action action)
	{
		TextWriter before = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(before); }
		return output.ToString();
	}
}
