/*
 * Each test seeds PlayerPrefs keys before loading the component that reads them, advances time
 * with Engine.Frame or Engine.Run, and asserts on the keys, texts and active objects left behind.
 * The tests cover the race-number counters, the start grid, the start lights and release, and lap
 * positions and points. Grid, Starter and Race build the scenes that the grid, start and
 * finish-line components need before they start. Cross and Points replay finish-line crossings in
 * a fixed order and read back championship 1's saved points.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A race: round counting (RaceNumberCounter, RaceNumberSaNZs, CheckRaceNumber), the start grid
/// (RandomGrid, RandomGridScottish), the start (releasecars) and lap positions and points
/// (positions1 with LapCounter and LapCounterAI).
/// </summary>
public class RaceTests : SceneTest
{
	/// <summary>
	/// Fifteen AI car names plus HumanCar. Grid gives each name a child object of CarCollection,
	/// and the grid tests expect these sixteen cars to fill slots 1 to 16 exactly once.
	/// </summary>
	static readonly string[] gridNames = { "118", "26", "34", "81", "37", "3", "87", "62", "33", "9", "22", "89", "2", "1", "581", "HumanCar" };

	/// <summary>
	/// Loads a RaceNumberCounter with nz set through the setup callback, so these tests use the
	/// lower-case racenumbernz keys.
	/// </summary>
	static RaceNumberCounter Counter() { return Load<RaceNumberCounter>(c => c.nz = true); }

	[Fact]
	public void CounterContinuesTheSavedRound()
	{
		// Championship 2 has round 1 saved and a career count of 5. Loading is expected to advance
		// both by one (1 to 2, 5 to 6) and to show round 2 against the saved race total of 3.
		PlayerPrefs.SetInt("championshipnumber", 2);
		PlayerPrefs.SetInt("racenumbernz2", 1);
		PlayerPrefs.SetInt("racenumbernzcareer", 5);
		PlayerPrefs.SetInt("championshipracetotal", 3);
		RaceNumberCounter counter = Counter();
		Assert.Equal(2, PlayerPrefs.GetInt("racenumbernz2"));
		Assert.Equal(6, PlayerPrefs.GetInt("racenumbernzcareer"));
		Assert.Equal("2", counter.championshipraces.text);
		Assert.Equal("3", counter.championshipracetotal.text);
		// Round 2 of championship 2 is expected to light the scene with LowSun alone.
		Assert.True(counter.LowSun.activeSelf);
		Assert.False(counter.Day.activeSelf || counter.Night.activeSelf);
	}

	[Fact]
	public void StartNewRestartsTheRoundCount()
	{
		PlayerPrefs.SetInt("championshipnumber", 4);
		PlayerPrefs.SetInt("racenumbernz4", 5);
		// With startnew set, the saved round 5 is expected to restart at 1 instead of advancing to
		// 6. This counter leaves startnew at 1.
		PlayerPrefs.SetInt("startnew", 1);
		RaceNumberCounter counter = Counter();
		Assert.Equal(1, PlayerPrefs.GetInt("racenumbernz4"));
		Assert.Equal(1, PlayerPrefs.GetInt("startnew"));
		Assert.True(counter.Day.activeSelf);

		// Championship 0 counts on the career key. That key was never set, so the expected 1 holds
		// whether the count restarts or advances from 0.
		PlayerPrefs.SetInt("championshipnumber", 0);
		Counter();
		Assert.Equal(1, PlayerPrefs.GetInt("racenumbernzcareer"));
	}

	[Fact]
	public void LightingFollowsTheRound()
	{
		// Each tuple holds a championship, the round saved before loading and the one lighting
		// object expected to be active. Single fails when none, or more than one, of Day, LowSun
		// and Night is active. For example, championship 6 with 2 saved expects LowSun.
		var rounds = new[] { (1, 2, "Night"), (4, 6, "Night"), (3, 0, "Night"), (6, 2, "LowSun"), (7, 4, "Night"), (0, 0, "Day") };
		foreach (var (championship, saved, light) in rounds)
		{
			PlayerPrefs.SetInt("championshipnumber", championship);
			PlayerPrefs.SetInt("racenumbernz" + championship, saved);
			RaceNumberCounter counter = Counter();
			Assert.Equal(light, new[] { counter.Day, counter.LowSun, counter.Night }.Single(g => g.activeSelf).name);
		}
	}

	[Fact]
	public void TheLastRoundMarksTheChampionshipQuit()
	{
		PlayerPrefs.SetInt("championshipnumber", 5);
		// With 11 saved, Champquit5 is expected to be set after one frame. With 10 saved and the
		// flag reset to 0, it stays 0, so the final round falls between these two saved values.
		PlayerPrefs.SetInt("racenumbernz5", 11);
		Counter();
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Champquit5"));

		PlayerPrefs.SetInt("racenumbernz5", 10);
		PlayerPrefs.SetInt("Champquit5", 0);
		Counter();
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Champquit5"));
	}

	[Fact]
	public void NzCounterClearsStartNewAndCountsTwelveChampionships()
	{
		// RaceNumberSaNZs uses the upper-case racenumberNZ keys. Championship 12 with round 4
		// saved is expected to advance to 5, start the career key at 1 and mark Champquit12 in the
		// same frame.
		PlayerPrefs.SetInt("championshipnumber", 12);
		PlayerPrefs.SetInt("racenumberNZ12", 4);
		RaceNumberSaNZs counter = Load<RaceNumberSaNZs>(c => c.NZ = true);
		Engine.Frame();
		Assert.Equal(5, PlayerPrefs.GetInt("racenumberNZ12"));
		Assert.Equal(1, PlayerPrefs.GetInt("racenumberNZcareer"));
		Assert.Equal("5", counter.championshipraces.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Champquit12"));

		PlayerPrefs.SetInt("championshipnumber", 8);
		PlayerPrefs.SetInt("racenumberNZ8", 6);
		// With both startnew and britishstarted set, the round is expected to restart at 1,
		// startnew to be cleared to 0 and the test flag to be raised, while britishstarted stays
		// 1.
		PlayerPrefs.SetInt("startnew", 1);
		PlayerPrefs.SetInt("britishstarted", 1);
		counter = Load<RaceNumberSaNZs>(c => c.NZ = true);
		Engine.Frame();
		Assert.True(counter.test);
		Assert.Equal(0, PlayerPrefs.GetInt("startnew"));
		Assert.Equal(1, PlayerPrefs.GetInt("racenumberNZ8"));
		Assert.Equal(1, PlayerPrefs.GetInt("britishstarted"));
	}

	[Fact]
	public void ChampionshipFinishesAtItsRaceTotal()
	{
		PlayerPrefs.SetInt("championshipnumber", 3);
		// Championship 3 is expected to finish at round 10. With 9 saved nothing changes. Once the
		// key reads 10, the next frame clears nationalstarted, sets nationalp and raises stop.
		PlayerPrefs.SetInt("racenumbernz3", 9);
		PlayerPrefs.SetInt("nationalstarted", 1);
		CheckRaceNumber check = Load<CheckRaceNumber>();
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("nationalstarted"));
		PlayerPrefs.SetInt("racenumbernz3", 10);
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("nationalstarted"));
		Assert.Equal(1, PlayerPrefs.GetInt("nationalp"));
		Assert.True(check.stop);
		// After stop is raised, a nationalstarted set again survives another frame, so the finish
		// is handled only once.
		PlayerPrefs.SetInt("nationalstarted", 1);
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("nationalstarted"));
	}

	// CarCollection with the fifteen AI cars and HumanCar, and sixteen slots one metre apart.
	static T Grid<T>(System.Action<T> setup = null) where T : MonoBehaviour
	{
		// The cars and the pos1 to pos16 fields are set inside the setup callback, and the
		// caller's setup runs last. Slot i is placed at x = i, which is the value Slot reads back.
		return Load<T>(grid =>
		{
			GameObject collection = new GameObject("CarCollection");
			foreach (string name in gridNames)
				Car(name, name == "HumanCar").transform.parent = collection.transform;
			for (int i = 1; i <= 16; i++)
				typeof(T).GetField("pos" + i).SetValue(grid, new GameObject("slot" + i) { transform = { position = new Vector3(i, 0, 0) } }.transform);
			setup?.Invoke(grid);
		});
	}

	/// <summary>
	/// Truncates a car's x position to its slot number. A car that was never placed reads 0, which
	/// the Scottish grid test relies on.
	/// </summary>
	static int Slot(string car) { return (int)GameObject.Find("CarCollection/" + car).transform.position.x; }

	[Fact]
	public void GridOrderFollowsTheChampionshipAndShuffle()
	{
		PlayerPrefs.SetInt("championshipnumber", 2);
		PlayerPrefs.SetInt("shuffle", 2);
		// Championship 2, shuffle 2 and a preset index of 5 are expected to move cars 34, 89, 22
		// and 81 to sibling positions 2 to 5 under CarCollection, with no frame run.
		Grid<RandomGrid>(g => g.index = 5);
		Assert.Equal(new[] { 2, 3, 4, 5 }, new[] { "34", "89", "22", "81" }.Select(car => GameObject.Find("CarCollection/" + car).transform.GetSiblingIndex()));
	}

	[Fact]
	public void GridPlacesEveryCarOnItsOwnSlotFromTheRoundsGroup()
	{
		PlayerPrefs.SetInt("championshipnumber", 1);
		PlayerPrefs.SetInt("racenumbernz1", 4);
		Grid<RandomGrid>();
		Engine.Frame();
		// The sorted slots must equal 1 to 16, so every car has its own slot. In round 4 of
		// championship 1, HumanCar and five named cars are expected in slots 1 to 6.
		Assert.Equal(Enumerable.Range(1, 16), gridNames.Select(Slot).OrderBy(x => x));
		Assert.InRange(Slot("HumanCar"), 1, 6);
		Assert.All(new[] { "581", "1", "2", "89", "22" }, car => Assert.InRange(Slot(car), 1, 6));

		// Round 5 moves the player's group to slots 7 to 11, and championship 0 below moves it to
		// 12 to 16.
		PlayerPrefs.SetInt("racenumbernz1", 5);
		Grid<RandomGrid>();
		Engine.Frame();
		Assert.InRange(Slot("HumanCar"), 7, 11);

		PlayerPrefs.SetInt("championshipnumber", 0);
		Grid<RandomGrid>();
		Engine.Frame();
		Assert.InRange(Slot("HumanCar"), 12, 16);
	}

	[Fact]
	public void ScottishGridOnlyForChampionshipNine()
	{
		PlayerPrefs.SetInt("championshipnumber", 1);
		Grid<RandomGridScottish>();
		Engine.Frame();
		// For any championship other than 9, the Scottish grid is expected to leave every car at x
		// = 0, which reads as slot 0.
		Assert.All(gridNames, car => Assert.Equal(0, Slot(car)));

		PlayerPrefs.SetInt("championshipnumber", 9);
		RandomGridScottish grid = Grid<RandomGridScottish>();
		Engine.Frame();
		Assert.Equal(Enumerable.Range(1, 16), gridNames.Select(Slot).OrderBy(x => x));
		// Lowest expected slot of the player's group for each racenumbernz value read from the
		// component, with a range of six. A value of 1 gives slots 1 to 6, 2 gives 7 to 12 and 3
		// gives 12 to 17.
		int[] first = { 0, 1, 7, 12 };
		Assert.InRange(Slot("HumanCar"), first[grid.racenumbernz], first[grid.racenumbernz] + 5);
	}

	/// <summary>
	/// Builds a Player-tagged car named playerNZ with a disabled CarstatsAndGrade. The releasecars
	/// object gets a Rigidbody frozen in X, Z and Y rotation plus an AI controller, so the release
	/// shows as the constraints dropping to FreezeRotationY alone.
	/// </summary>
	static releasecars Starter(System.Action<releasecars> setup)
	{
		return Load<releasecars>(r =>
		{
			Car("playerNZ", true).AddComponent<CarstatsAndGrade>().enabled = false;
			r.gameObject.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationY;
			r.gameObject.AddComponent<AiCarControllerBangertest>();
			setup(r);
		}, true);
	}

	[Fact]
	public void NzStartLightsAndRelease()
	{
		PlayerPrefs.SetInt("championshipnumber", 3);
		// Championship 3 with nz set is expected to set nationalstarted by 4.5 s and pick a
		// release time between 6 and 6.5 s while the red light is still on.
		releasecars start = Starter(r => { r.nz = true; r.bangers = false; });
		Rigidbody body = start.GetComponent<Rigidbody>();
		Engine.Run(4.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("nationalstarted"));
		Assert.InRange(start.release, 6f, 6.5f);
		Assert.True(start.redlight.activeSelf);
		Assert.False(start.greenlight.activeSelf);
		// Times add up: green by 6.2 s, body released by 6.6 s, green light off by 9.2 s with the
		// component still enabled, and the component disabled by 10.7 s.
		Engine.Run(1.7f);
		Assert.True(start.greenlight.activeSelf && !start.redlight.activeSelf);
		Engine.Run(0.4f);
		Assert.Equal(RigidbodyConstraints.FreezeRotationY, body.constraints);
		Engine.Run(2.6f);
		Assert.False(start.greenlight.activeSelf);
		Assert.True(start.enabled);
		Engine.Run(1.5f);
		Assert.False(start.enabled);
	}

	[Fact]
	public void BangersHoldTheAiUntilRelease()
	{
		// With br set to 5, the AI controller stays off at 1 s and northstarted stays 0. The
		// controller is on and the body released by 5.1 s, and the component turns itself off by
		// 6.1 s.
		releasecars start = Starter(r => r.br = 5);
		Rigidbody body = start.GetComponent<Rigidbody>();
		Engine.Run(1);
		Assert.False(start.GetComponent<AiCarControllerBangertest>().enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("northstarted"));
		Engine.Run(4.1f);
		Assert.True(start.GetComponent<AiCarControllerBangertest>().enabled);
		Assert.Equal(RigidbodyConstraints.FreezeRotationY, body.constraints);
		Engine.Run(1);
		Assert.False(start.enabled);
	}

	[Fact]
	public void AChampionshipRaceHoldsForEightSeconds()
	{
		releasecars start = Starter(r => { r.nz = true; r.NZ = true; r.bangers = false; });
		// NZ combined with a player CarstatsAndGrade marked championshiprace is expected to fix
		// the release at exactly 8 s: still frozen at 7.5 s and released by 8.1 s.
		GameObject.FindGameObjectWithTag("Player").GetComponent<CarstatsAndGrade>().championshiprace = true;
		Engine.Run(7.5f);
		Assert.Equal(8f, start.release);
		Assert.NotEqual(RigidbodyConstraints.FreezeRotationY, start.GetComponent<Rigidbody>().constraints);
		Engine.Run(0.6f);
		Assert.Equal(RigidbodyConstraints.FreezeRotationY, start.GetComponent<Rigidbody>().constraints);
	}

	// The finish line with positions1, the player and the named AI cars on lap 0.
	static positions1 Race(float laps, params string[] ai)
	{
		positions1 race = null;
		// The scene is built in the load callback so that positions1 starts with its player, AI
		// cars and trigger in place. totallaps and togo3 both begin at the given lap count.
		Engine.LoadScene("Race", () =>
		{
			GameObject player = Car("HumanCar", true);
			player.AddComponent<CarController>();
			foreach (string name in ai) Car(name).AddComponent<AiCarControllerBangertest>();
			GameObject finish = new GameObject("FinishLine");
			finish.AddComponent<Collider>();
			race = finish.AddComponent<positions1>();
			race.nz = true;
			race.totallaps = laps;
			race.togo3 = laps;
			race.player = player;
			Engine.Fill(race);
			// careermessage starts hidden, after Engine.Fill, so the tests can watch positions1
			// show or hide it.
			race.careermessage.SetActive(false);
		});
		// One frame lets positions1 run its start-up code before any crossing.
		Engine.Frame();
		return race;
	}

	static void Cross(positions1 race, params string[] cars)
	{
		foreach (string car in cars)
		{
			// Each entry gets its own frame, so positions1 sees the crossings in the order given.
			Enter(GameObject.Find(car), race.gameObject);
			Engine.Frame();
		}
	}

	/// <summary>
	/// Championship 1's saved points for a car, or -1 when the key was never written.
	/// </summary>
	static int Points(string car) { return PlayerPrefs.GetInt("ChampionshipPoints-1-" + car, -1); }

	[Fact]
	public void StartNewClearsTheChampionshipsPoints()
	{
		PlayerPrefs.SetInt("championshipnumber", 1);
		// startnew is expected to zero championship 1's points for the cars in the race, keep
		// championship 2's 20 and clear startnew itself.
		PlayerPrefs.SetInt("startnew", 1);
		PlayerPrefs.SetInt("ChampionshipPoints-1-HumanCar", 30);
		PlayerPrefs.SetInt("ChampionshipPoints-1-118", 20);
		PlayerPrefs.SetInt("ChampionshipPoints-2-118", 20);
		Race(3, "118");
		Assert.Equal(0, Points("HumanCar") + Points("118"));
		Assert.Equal(20, PlayerPrefs.GetInt("ChampionshipPoints-2-118"));
		Assert.Equal(0, PlayerPrefs.GetInt("startnew"));
	}

	[Fact]
	public void CrossingShowsThePlayersPositionForFourSeconds()
	{
		positions1 race = Race(3, "118");
		// 118 crosses first, so the player's crossing gives lap 1 and position 2 in p1position.
		// After 4.1 s that text is hidden and positionP1, set to 2 by the test, is back at 0.
		Cross(race, "118", "HumanCar");
		Assert.Equal(1f, GameObject.Find("HumanCar").GetComponent<LapCounter>().lap);
		Assert.Equal("2", race.p1position.text);
		Assert.True(race.p1position.enabled);
		race.positionP1 = 2;
		Engine.Run(4.1f);
		Assert.False(race.p1position.enabled);
		Assert.Equal(0f, race.positionP1);
	}

	[Fact]
	public void FinishersEarnSeventeenMinusTheirPlaceOnce()
	{
		PlayerPrefs.SetInt("championshipnumber", 1);
		PlayerPrefs.SetInt("ChampionshipPoints-1-26", 10);
		// In a two-lap race, each car's second crossing finishes it. HumanCar, 118 and 26 finish
		// in that order and earn 17-1=16, 17-2=15 and 17-3=14; 26's 14 adds to its saved 10 for
		// 24.
		positions1 race = Race(2, "118", "26");
		Cross(race, "118");
		// careermessage is shown before the player's first crossing, and that crossing is expected
		// to hide it.
		race.careermessage.SetActive(true);
		Cross(race, "HumanCar");
		Assert.False(race.careermessage.activeSelf);
		Cross(race, "26", "HumanCar", "118", "26");
		Assert.Equal(new[] { 16, 15, 24 }, new[] { Points("HumanCar"), Points("118"), Points("26") });
		Assert.True(GameObject.Find("118").GetComponent<AiCarControllerFone3shale>().finished);
		Assert.True(GameObject.Find("HumanCar").GetComponent<CarControllerFoneshale>().finished);
		Assert.Equal("1", race.p1positioneor.text);
		Assert.True(race.first);

		// A further entry by 118 after it finished must not add points again. careermessage
		// returns only after another second.
		race.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("118").GetComponent<Collider>());
		Assert.Equal(15, Points("118"));
		Assert.False(race.careermessage.activeSelf);
		Engine.Run(1);
		Assert.True(race.careermessage.activeSelf);
	}

	[Fact]
	public void AFinalReplacesTheTotals()
	{
		PlayerPrefs.SetInt("championshipnumber", 1);
		PlayerPrefs.SetInt("final", 1);
		PlayerPrefs.SetInt("ChampionshipPoints-1-HumanCar", 40);
		PlayerPrefs.SetInt("ChampionshipPoints-1-118", 30);
		PlayerPrefs.SetInt("ChampionshipPoints-1-26", 30);
		positions1 race = Race(1, "118", "26");
		// With final set, after 1.1 s the race is expected to raise final, clear the key and zero
		// the saved totals (26 drops from 30 to 0). The results are then this race's alone: 16 and
		// 15, with 26 unfinished at 0.
		Engine.Run(1.1f);
		Assert.True(race.final);
		Assert.Equal(0, PlayerPrefs.GetInt("final"));
		Assert.Equal(0, Points("26"));
		Engine.Run(1);
		Cross(race, "HumanCar", "118");
		Assert.Equal(new[] { 16, 15, 0 }, new[] { Points("HumanCar"), Points("118"), Points("26") });
	}

	[Fact]
	public void PlayerFinishKeepsTheStreaks()
	{
		PlayerPrefs.SetInt("championshipnumber", 1);
		// At level 3 the player wins a one-lap race. 16 goes to nzNewPoints, totalnzscore and
		// championship 1, and the win and streak keys are set to 1.
		PlayerPrefs.SetFloat("level", 3);
		PlayerPrefs.SetInt("streakloose", 4);
		positions1 race = Race(1, "118", "26");
		Cross(race, "HumanCar", "118", "26");
		Assert.Equal(16f, PlayerPrefs.GetFloat("nzNewPoints"));
		Assert.Equal(16f, PlayerPrefs.GetFloat("totalnzscore"));
		Assert.Equal(16, Points("HumanCar"));
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "nzwin", "streakwin", "streakwinrecord", "winning" }.Select(k => PlayerPrefs.GetInt(k)));

		// A new race after a win is expected to read streakloose as 0. Second place then gives 15
		// new points, a total of 31, a losing streak of 1, and winning cleared.
		race = Race(1, "118", "26");
		Assert.Equal(0, race.streakloose);
		Cross(race, "118", "HumanCar", "26");
		Assert.Equal(15f, PlayerPrefs.GetFloat("nzNewPoints"));
		Assert.Equal(31f, PlayerPrefs.GetFloat("totalnzscore"));
		Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { "nzwin", "streakloose", "streaklooserecord", "winning" }.Select(k => PlayerPrefs.GetInt(k)));

		// After a loss, the next race is expected to read streakwin as 0.
		race = Race(1, "118");
		Assert.Equal(0, race.streakwin);
	}

	[Fact]
	public void NzRaceWinsCountPerChampionshipRace()
	{
		PlayerPrefs.SetInt("championshipnumber", 8);
		PlayerPrefs.SetInt("racenumberNZ8", 4);
		PlayerPrefs.SetFloat("level", 3);
		positions1 race = Race(1, "118");
		// With nz off and NZs on, the finish uses the upper-case totalNZscore and NZwin keys.
		// Round 4 of championship 8 also sets briwin, and both controllers are marked finished.
		race.nz = false;
		race.NZs = true;
		Cross(race, "HumanCar", "118");
		Assert.Equal(16f, PlayerPrefs.GetFloat("totalNZscore"));
		Assert.Equal(1, PlayerPrefs.GetInt("NZwin"));
		Assert.Equal(1, PlayerPrefs.GetInt("briwin"));
		Assert.True(GameObject.Find("HumanCar").GetComponent<CarController>().finished);
		Assert.True(GameObject.Find("118").GetComponent<AiCarControllerBangertest>().finished);
	}

	[Fact]
	public void AWreckShortensTheRaceOnce()
	{
		// In a ten-lap race the player completes lap 1, wrecks, then completes lap 2. totallaps is
		// expected to drop to 4 and stay at 4 after another lap.
		positions1 race = Race(10, "118");
		Cross(race, "HumanCar");
		race.player.GetComponent<CarControllerFoneshale>().wrecked = true;
		Engine.Frame();
		Cross(race, "118", "HumanCar");
		Assert.Equal(4f, race.totallaps);
		Cross(race, "HumanCar");
		Assert.Equal(4f, race.totallaps);
	}

	[Fact]
	public void BleepsPlayAsTheirConditionsSay()
	{
		positions1 race = Race(3, "118");
		// With togo3 at 1 and no bleeper preference, two crossings by 118 play neither bleep.
		race.togo3 = 1;
		Cross(race, "118", "118");
		Assert.False(race.playbleep.isPlaying || race.playbleep2nd.isPlaying);

		// With bleeper at 1 and togo3 at 2, the player's crossing followed by 118's plays
		// playbleep2nd only. 118's next crossing then plays playbleep.
		PlayerPrefs.SetFloat("bleeper", 1);
		race = Race(3, "118");
		race.togo3 = 2;
		Cross(race, "HumanCar", "118");
		Assert.True(race.playbleep2nd.isPlaying);
		Assert.False(race.playbleep.isPlaying);
		Cross(race, "118");
		Assert.True(race.playbleep.isPlaying);
	}
}
