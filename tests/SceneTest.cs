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

	// A car as a race scene holds it: the player's HumanCar or an AI car, with its lap counter and
	// the controller positions1 marks finished (the AI's switched off: no physics here).
	protected static GameObject Car(string name, bool player = false)
	{
		GameObject car = new GameObject(name);
		car.tag = player ? "Player" : "AICar";
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		if (player)
		{
			car.AddComponent<LapCounter>();
			car.AddComponent<CarControllerFoneshale>();
			return car;
		}
		car.AddComponent<LapCounterAI>();
		car.AddComponent<AiCarControllerFone3shale>().enabled = false;
		return car;
	}

	// What physics sends when a car drives into a trigger: the car hears of the trigger first.
	protected static void Enter(GameObject car, GameObject trigger)
	{
		car.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
		trigger.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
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
