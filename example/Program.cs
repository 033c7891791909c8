// One round of the North championship, with this program doing the engine's part: it builds the
// objects the main menu and race scenes would hold, runs frames and sends the finish-line
// triggers that physics would. Progress is saved, so each run plays the next round.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Object names of the fifteen AI cars; their order decides which of positions1's car1 to car15
	/// fields each car fills, and the finishing table looks points up by these names.
	/// </summary>
	static readonly string[] aiNames = { "118", "26", "34", "81", "37", "3", "87", "62", "33", "9", "22", "89", "2", "1", "581" };

	static void Main()
	{
		// Assigned inside the scene-building callback; the calls that follow dereference it, so
		// they rely on that callback having run by the time LoadScene and the first frame are
		// done.
		MainMenuNZsUnleashed menu = null;
		Engine.LoadScene("NZsUnleashedMainMenu", () =>
		{
			menu = new GameObject("Menu").AddComponent<MainMenuNZsUnleashed>();
			Engine.Fill(menu);
		});
		Engine.Frame();
		menu.loadnorth();
		Engine.Run(0.1f);
		// Whether the menu shows its continue button decides between resuming the saved
		// championship and starting a new one.
		bool resume = menu.continuechamp.activeSelf;
		Console.WriteLine("Main menu: North Championship, " + (resume ? "Continue" : "Start New"));
		if (resume) menu.conchamp(); else menu.startchamp();

		// Starting or continuing the championship asks for a track scene; its name is read back
		// here, and that scene is built next.
		string track = Application.loadedLevelName;
		GameObject finish = null, player = null;
		positions1 positions = null;
		Engine.LoadScene(track, () =>
		{
			RaceNumberCounter counter = new GameObject("Counter").AddComponent<RaceNumberCounter>();
			counter.nz = true;
			Engine.Fill(counter);
			new GameObject("Checker").AddComponent<CheckRaceNumber>();
			GameObject red = new GameObject("RedLight"), green = new GameObject("GreenLight");
			GameObject collection = new GameObject("CarCollection");
			// HumanCar is added last, giving sixteen cars for the sixteen grid slots built below.
			foreach (string carName in aiNames.Concat(new[] { "HumanCar" }))
			{
				GameObject car = new GameObject(carName);
				car.transform.parent = collection.transform;
				// Frozen in X and Z until released; after the start, these constraints are
				// compared with None to tell whether releasecars let the car go.
				car.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
				car.AddComponent<Collider>();
				releasecars release = car.AddComponent<releasecars>();
				release.nz = true;
				release.bangers = false;
				release.redlight = red;
				release.greenlight = green;
				if (carName == "HumanCar")
				{
					car.tag = "Player";
					car.AddComponent<LapCounter>();
					car.AddComponent<CarControllerFoneshale>();
					player = car;
					// The player car skips the AI tag, lap counter, tracker and controller set up
					// below.
					continue;
				}
				car.tag = "AICar";
				car.AddComponent<LapCounterAI>();
				car.AddComponent<WaypointProgressTrackerBanger>();
				AiCarControllerFone3shale ai = car.AddComponent<AiCarControllerFone3shale>();
				ai.nz = true;
				Engine.Fill(ai);
			}
			RandomGrid grid = new GameObject("Grid").AddComponent<RandomGrid>();
			for (int i = 1; i <= 16; i++)
			{
				Transform slot = new GameObject("Slot" + i).transform;
				// Odd slots sit at x 4 and even ones at x 0, each 6 further back: slot 1 at (4, 0,
				// -6), slot 2 at (0, 0, -12), slot 3 at (4, 0, -18).
				slot.position = new Vector3((i % 2) * 4, 0, -i * 6);
				// Fills RandomGrid's public fields pos1 to pos16 by name; GetField gives null for
				// a name with no such public field, and SetValue then throws.
				typeof(RandomGrid).GetField("pos" + i).SetValue(grid, slot);
			}
			// The results screen: shown by positions1 after the player finishes, it opens the table.
			finish = new GameObject("FinishLine");
			finish.AddComponent<Collider>();
			GameObject results = new GameObject("RaceOver");
			results.transform.parent = finish.transform;
			// Both screens start inactive under the finish line, so their scripts are not woken
			// until they are shown.
			results.SetActive(false);
			GameObject table = new GameObject("ChampionshipTable");
			table.transform.parent = finish.transform;
			table.SetActive(false);
			table.AddComponent<ScoreManager>().nz = true;
			Engine.Fill(table.GetComponent<ScoreManager>());
			ChampionshipSchedules schedules = results.AddComponent<ChampionshipSchedules>();
			schedules.championshiptable = table;
			Engine.Fill(schedules);
			positions = finish.AddComponent<positions1>();
			positions.nz = true;
			// The lap loop below runs totallaps times, so every car crosses the line three times.
			positions.totallaps = 3;
			positions.togo3 = 3;
			positions.player = player;
			positions.careermessage = results;
			for (int i = 1; i <= 15; i++)
				typeof(positions1).GetField("car" + i).SetValue(positions, GameObject.Find("CarCollection/" + aiNames[i - 1]));
			Engine.Fill(positions);
		});
		Console.WriteLine("Race " + PlayerPrefs.GetInt("racenumbernz1") + " of 3 at " + track);

		Engine.Run(11);
		// True once the player car's constraints have been cleared to None during the start.
		Console.WriteLine("Lights out; cars released: " + (player.GetComponent<Rigidbody>().constraints == RigidbodyConstraints.None));

		// Shuffled once: OrderBy with a random key per car fixes one crossing order, and every lap
		// uses that same order, so it is also the finishing order.
		System.Random order = new System.Random();
		GameObject[] cars = GameObject.FindGameObjectsWithTag("AICar").Append(player).OrderBy(c => order.Next()).ToArray();
		for (int lap = 1; lap <= positions.totallaps; lap++)
		{
			foreach (GameObject car in cars)
			{
				// Both sides get OnTriggerEnter with the other's collider, as physics would when a
				// car meets the line, and a frame runs after each car so its crossing is handled
				// before the next one.
				car.SendMessage("OnTriggerEnter", finish.GetComponent<Collider>());
				finish.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
				Engine.Frame();
			}
			Engine.Run(20);
		}
		Engine.Run(2);

		Console.WriteLine();
		Console.WriteLine("Finishing order:");
		string prefix = "ChampionshipPoints-1-";
		for (int i = 0; i < positions.carHasFinished.Count; i++)
		{
			GameObject car = positions.carHasFinished[i];
			// The points column is 17 minus the place, 16 for first down to 1 for sixteenth; the
			// last column reads the car's stored total under the prefix plus its name.
			Console.WriteLine(string.Format("{0,3}. {1,-9} +{2,2}  {3,3} in all", i + 1, car.name, 17 - (i + 1), PlayerPrefs.GetInt(prefix + car.name)));
		}

		ScoreManager scores = UnityEngine.Object.FindObjectOfType<ScoreManager>();
		Console.WriteLine();
		Console.WriteLine("Standings:");
		// The standings come from ScoreManager's board named kills, in the order GetPlayerNames
		// gives.
		foreach (string driver in scores.GetPlayerNames("kills"))
			Console.WriteLine(string.Format("{0,3}. {1,-26} {2,3}", scores.GetPlayerPosition(driver, "kills"), driver, scores.GetScore(driver, "kills")));

		ChampionshipSchedules screen = UnityEngine.Object.FindObjectOfType<ChampionshipSchedules>();
		Console.WriteLine();
		// The results screen's message is printed only when it holds text.
		if (screen.message.text != "") Console.WriteLine(screen.message.text);
		// NextRace asks for the next scene, whose name is then read back from Application.
		screen.NextRace();
		Console.WriteLine("Next Race asks for scene: " + Application.loadedLevelName);
		// The engine saves the prefs when the game quits.
		PlayerPrefs.Save();
	}
}
