using System;
using System.IO;
using UnityEngine;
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
	// setup runs before Awake, as the scene's saved fields would.
	protected static T Load<T>(Action<T> setup = null) where T : MonoBehaviour
	{
		T script = null;
		Engine.LoadScene("Test", () =>
		{
			script = new GameObject(typeof(T).Name).AddComponent<T>();
			setup?.Invoke(script);
			Engine.Fill(script);
		});
		return script;
	}
}
