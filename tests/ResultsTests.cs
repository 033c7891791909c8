/*
 * Each test seeds PlayerPrefs keys, loads one component and reads back keys, texts, active objects
 * and the loaded scene name. The areas covered are the standings table, the end-of-race and title
 * screens, pausing, the exit penalty and small in-race displays. SavePoints writes the
 * ChampionshipPoints keys that ScoreManager and the screens read. Table and Results put the
 * player's car, AI cars and a ScoreManager in place before the component under test starts. Time
 * moves only through Engine.Frame and Engine.Run, so every timed assertion counts from the load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Standings (ScoreManager), the end-of-race screens (ChampionshipSchedules,
/// ChampionshipSchedulesSaNZs), the title heading, pausing and the exit penalty, and the small
/// race screens (IfRaceResult, HowsDadDoing, Sector1, Sector2).
/// </summary>
public class ResultsTests : SceneTest
{
	/// <summary>
	/// Writes ChampionshipPoints-&lt;championship&gt;-&lt;car&gt; for each pair, the key layout
	/// that ScoreManager and the screens read.
	/// </summary>
	static void SavePoints(int championship, params (string car, int points)[] cars)
	{
		foreach (var (car, points) in cars)
			PlayerPrefs.SetInt("ChampionshipPoints-" + championship + "-" + car, points);
	}

	// The standings on a scene with the player's car and the named AI cars.
	static ScoreManager Table(System.Action<ScoreManager> setup, string player, params string[] ai)
	{
		// The cars are created in the setup callback and the caller's setup runs last, so the
		// table can find them when it loads.
		return Load<ScoreManager>(table =>
		{
			Car(player, true);
			foreach (string name in ai) Car(name);
			setup(table);
		});
	}

	[Fact]
	public void TableLoadsSavedPointsUnderDriversNames()
	{
		PlayerPrefs.SetInt("championshipnumber", 3);
		// Championship 3 points are saved for the player and three AI cars. Names are expected in
		// points order (30, 20, 10, 5), each car number mapped to a driver name, and car 999 falls
		// back to Unknown Driver.
		SavePoints(3, ("HumanCar", 20), ("581", 30), ("1", 10), ("999", 5));
		GameObject kills = null;
		ScoreManager table = Table(t => { t.nz = true; kills = new GameObject("kills") { tag = "Kills" }; }, "HumanCar", "581", "1", "999");
		Assert.Equal(new[] { "581p Alden Ashcombe", "323 Race Driver", "1nz  Corin Brightwell", "Unknown Driver" }, table.GetPlayerNames("kills"));
		// Positions are 1-based: the player is second with 20. A name not in the table gives -1.
		Assert.Equal(2, table.GetPlayerPosition("323 Race Driver", "kills"));
		Assert.Equal(-1, table.GetPlayerPosition("Nobody", "kills"));
		// The Kills-tagged object is expected to be destroyed within one frame. Unity's overloaded
		// == makes a destroyed object compare equal to null.
		Engine.Frame();
		Assert.True(kills == null);

		// Each car's place is written as ChampionshipPosition-3-<car>: 581 first with 30, HumanCar
		// second with 20, and 999 fourth with 5.
		table.SavePlayerPoints();
		Assert.Equal(2, PlayerPrefs.GetInt("ChampionshipPosition-3-HumanCar"));
		Assert.Equal(1, PlayerPrefs.GetInt("ChampionshipPosition-3-581"));
		Assert.Equal(4, PlayerPrefs.GetInt("ChampionshipPosition-3-999"));
	}

	[Fact]
	public void NzTableUsesTheNzNames()
	{
		SavePoints(0, ("playerNZ", 3), ("87", 7));
		// With NZ set, the player car is playerNZ. Its 3 points rank second behind car 87's 7
		// under the NZ name list.
		ScoreManager table = Table(t => t.NZ = true, "playerNZ", "87");
		Assert.Equal(new[] { "538 Elric Kettering", "Race Driver" }, table.GetPlayerNames("kills"));
		Assert.Equal(3f, table.GetScore("Race Driver", "kills"));
	}

	[Fact]
	public void ScoresChangeCountAndReset()
	{
		// ChangeScore adds and SetScore overwrites. Each of the three calls, and Reset later,
		// raises the change counter by one. x reaches 5+2=7, and a score type never set reads 0.
		ScoreManager table = Load<ScoreManager>();
		int before = table.GetChangeCounter();
		table.ChangeScore("x", "kills", 5);
		table.ChangeScore("x", "kills", 2);
		table.SetScore("y", "kills", 7);
		Assert.Equal(7f, table.GetScore("x", "kills"));
		Assert.Equal(0f, table.GetScore("x", "laps"));
		Assert.Equal(before + 3, table.GetChangeCounter());
		// x and y both have 7, so their positions are compared as a set and the tie order is not
		// asserted.
		Assert.Equal(new[] { 1, 2 }, new[] { "x", "y" }.Select(n => table.GetPlayerPosition(n, "kills")).OrderBy(p => p));
		Assert.Equal(new[] { "x", "y" }, table.GetPlayerNames());
		// Reset removes every player: positions return to -1, scores to 0 and the name list is
		// empty.
		table.Reset();
		Assert.Equal(-1, table.GetPlayerPosition("x", "kills"));
		Assert.Equal(before + 4, table.GetChangeCounter());
		Assert.Equal(0f, table.GetScore("x", "kills"));
		Assert.Empty(table.GetPlayerNames());
	}

	[Fact]
	public void RostersDecideTheChampion()
	{
		// With driver set, scores come from the component's own fields: car7's 40 is listed as
		// Driver 7 and the player's 50 wins. With f1 set, car1's 40 heads the list and beats the
		// player's 30.
		ScoreManager table = Load<ScoreManager>(t => { t.driver = true; t.playerchampionshipscore = 50; t.car7championshipscore = 40; });
		Engine.Frame();
		Assert.Equal(40f, table.GetScore("Driver 7", "kills"));
		Assert.True(table.hasWonChampionship());

		table = Load<ScoreManager>(t => { t.f1 = true; t.playerchampionshipscore = 30; t.car1championshipscore = 40; });
		Engine.Frame();
		Assert.Equal("444 Hadley Gresham", table.GetPlayerNames("kills")[0]);
		Assert.False(table.hasWonChampionship());
	}

	[Fact]
	public void ACarMissingFromTheTableIsSavedAsMinusOne()
	{
		// With the driver roster in use, the scene's HumanCar is not in the table, so its saved
		// position is -1.
		ScoreManager table = Table(t => t.driver = true, "HumanCar");
		Engine.Frame();
		table.SavePlayerPoints();
		Assert.Equal(-1, PlayerPrefs.GetInt("ChampionshipPosition-0-HumanCar"));
	}

	// The end-of-race screen of a round, with the player's and a rival's saved points.
	static T Results<T>(int championship, int round, int player, int rival, bool nz = true) where T : MonoBehaviour
	{
		// Seeds the round under racenumbernz or racenumberNZ and the points of the player
		// (HumanCar or playerNZ) and car 581. It then adds a ScoreManager whose nz and NZ flags
		// match before the screen starts, and 0.1 s lets the screen settle.
		PlayerPrefs.SetInt("championshipnumber", championship);
		PlayerPrefs.SetInt((nz ? "racenumbernz" : "racenumberNZ") + championship, round);
		string car = nz ? "HumanCar" : "playerNZ";
		SavePoints(championship, (car, player), ("581", rival));
		T screen = Load<T>(s =>
		{
			Car(car, true);
			Car("581");
			ScoreManager table = new GameObject("Table").AddComponent<ScoreManager>();
			table.nz = nz;
			table.NZ = !nz;
		}, true);
		Engine.Run(0.1f);
		return screen;
	}

	[Fact]
	public void SingleRaceScreen()
	{
		// Championship 0 is a single race: Race Over on both texts, table, menu and restart shown,
		// and no next race, title or position box.
		ChampionshipSchedules screen = Results<ChampionshipSchedules>(0, 0, 0, 0);
		Assert.Equal("Race Over", screen.message.text);
		Assert.Equal("Race Over", screen.continuemessage.text);
		Assert.True(screen.championshiptable.activeSelf && screen.mainmenu.activeSelf && screen.restart.activeSelf);
		Assert.False(screen.nextrace.activeSelf || screen.title.activeSelf || screen.positionbox.activeSelf);
	}

	[Fact]
	public void ARoundOffersTheTableAndNextRace()
	{
		// Round 2 of championship 1, with the player leading 16 to 15, is a middle round: no
		// message and no ChampPos1. NextRace reloads the current scene, resetting the level timer
		// to 0.
		ChampionshipSchedules screen = Results<ChampionshipSchedules>(1, 2, 16, 15);
		Assert.True(screen.championshiptable.activeSelf && screen.nextrace.activeSelf && screen.mainmenu.activeSelf);
		Assert.Equal("", screen.message.text);
		Assert.Equal(0, PlayerPrefs.GetInt("ChampPos1"));
		screen.NextRace();
		Assert.Equal("Test", Application.loadedLevelName);
		Assert.Equal(0f, Time.timeSinceLevelLoad);
	}

	[Fact]
	public void WinningTheLastRoundRecordsTheTitleOnce()
	{
		PlayerPrefs.SetFloat("level", 2.7f);
		PlayerPrefs.SetInt("titles", 4);
		// Round 3 ends championship 1, and 40 against 30 wins it. The screen is expected to store
		// temp points 40, place 1, Champ1 as 2, titles raised from 4 to 5, and the north and quit
		// flags. Continuing loads the main menu and clears Penalty.
		ChampionshipSchedules screen = Results<ChampionshipSchedules>(1, 3, 40, 30);
		Assert.Equal("North Championship Completed", screen.message.text);
		Assert.Equal("Continue", screen.continuemessage.text);
		Assert.Equal(new[] { 40, 1, 2, 1, 5, 1, 1, 1 }, new[] { "ChampionshipPoints1temp", "ChampPos1", "Champ1", "currentnorth", "titles", "northp", "Champquit1", "ChampionshipPosition-1-HumanCar" }.Select(k => PlayerPrefs.GetInt(k)));
		screen.NextRace();
		Assert.Equal("NZsUnleashedMainMenu", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Penalty", 1));
	}

	[Fact]
	public void LosingTheLastRoundClearsTheWin()
	{
		PlayerPrefs.SetInt("Champ2", 3);
		PlayerPrefs.SetInt("currentsouth", 1);
		// Losing the last round 20 to 30 clears Champ2 and currentsouth, records place 2 in
		// ChampPos2 and leaves titles at 0.
		ChampionshipSchedules screen = Results<ChampionshipSchedules>(2, 3, 20, 30);
		Assert.Equal("South Championship Completed", screen.message.text);
		Assert.Equal(new[] { 0, 0, 0, 2 }, new[] { "Champ2", "currentsouth", "titles", "ChampPos2" }.Select(k => PlayerPrefs.GetInt(k)));
	}

	[Fact]
	public void NewZealandChampionshipFinalCountsThePodiumAndTitle()
	{
		// Championship 7 ends at round 6. Second place records currentchamp 2 without nzchampion;
		// a win then records currentchamp 1, nzchampion and nzchampp.
		Results<ChampionshipSchedules>(7, 6, 20, 30);
		Assert.Equal(2, PlayerPrefs.GetInt("currentchamp"));
		Assert.Equal(0, PlayerPrefs.GetInt("nzchampion"));
		Results<ChampionshipSchedules>(7, 6, 40, 30);
		Assert.Equal(1, PlayerPrefs.GetInt("currentchamp"));
		Assert.Equal(1, PlayerPrefs.GetInt("nzchampion"));
		Assert.Equal(1, PlayerPrefs.GetInt("nzchampp"));
	}

	[Fact]
	public void PointsStageLeadsToTheChampRace()
	{
		PlayerPrefs.SetFloat("level", 3);
		// Round 9 of championship 3 ends the points stage and leaves Champquit3 at 0, since a
		// final race follows. NextRace sets final and loads the track chosen by screen.random, a
		// 1-based index into the eight names listed.
		ChampionshipSchedules screen = Results<ChampionshipSchedules>(3, 9, 40, 30);
		Assert.Equal("National Tour Points Completed", screen.message.text);
		Assert.Equal("Champ Race", screen.continuemessage.text);
		Assert.Equal(new[] { 1, 3, 0 }, new[] { "currentnationalpoints", "nationalpoints", "Champquit3" }.Select(k => PlayerPrefs.GetInt(k)));
		screen.NextRace();
		Assert.Equal(1, PlayerPrefs.GetInt("final"));
		Assert.Equal(new[] { "NZMeeanee", "NZPalmerston", "NZStratford", "NZWanganui", "NZHuntly", "NZrotura", "NZwoodford", "NZnelson" }[screen.random - 1], Application.loadedLevelName);
	}

	[Fact]
	public void MiniFinalReturnsToTheMenuAndMarksTheFinal()
	{
		// Round 7 of championship 4 sets nzminip even on a 20 to 30 loss. Continuing goes to the
		// main menu with final set.
		ChampionshipSchedules screen = Results<ChampionshipSchedules>(4, 7, 20, 30);
		Assert.Equal(1, PlayerPrefs.GetInt("nzminip"));
		screen.NextRace();
		Assert.Equal("NZsUnleashedMainMenu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("final"));
	}

	[Fact]
	public void NzTitleWinShowsTheNametag()
	{
		PlayerPrefs.SetInt("britishstarted", 1);
		// Round 4 of championship 8 on the upper-case keys: a 40 to 30 win shows british, records
		// the title keys and the 40 temp points, and clears britishstarted. Continuing loads the
		// menu and clears Penalty.
		ChampionshipSchedulesSaNZs screen = Results<ChampionshipSchedulesSaNZs>(8, 4, 40, 30, false);
		Assert.True(screen.british.activeSelf);
		Assert.False(screen.positionbox.activeSelf || screen.orc.activeSelf);
		Assert.Equal(new[] { 1, 1, 1, 1, 0, 40 }, new[] { "Champ8", "currentbritish", "britishp", "Champquit8", "britishstarted", "ChampionshipPoints8temp" }.Select(k => PlayerPrefs.GetInt(k)));
		screen.NextRace();
		Assert.Equal("SaNZsUnleashedMainMenu", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Penalty", 1));

		// Losing championship 10's last round 20 to 30 leaves irish hidden and currentirish 0, but
		// still sets irishp.
		screen = Results<ChampionshipSchedulesSaNZs>(10, 4, 20, 30, false);
		Assert.False(screen.irish.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("currentirish"));
		Assert.Equal(1, PlayerPrefs.GetInt("irishp"));
	}

	[Fact]
	public void NationalFinalLeadsToTheWorldFinal()
	{
		// Winning round 12 of championship 6 announces the world final. Continuing sets final and
		// loads the track at the 1-based random index into the twelve names listed.
		ChampionshipSchedulesSaNZs screen = Results<ChampionshipSchedulesSaNZs>(6, 12, 40, 30, false);
		Assert.Equal("World Final Next!", screen.message.text);
		Assert.True(screen.national.activeSelf);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { "Champ6", "currentnational", "nationalp" }.Select(k => PlayerPrefs.GetInt(k)));
		screen.NextRace();
		Assert.Equal(1, PlayerPrefs.GetInt("final"));
		string[] tracks = { "NZMeeanee", "NZMildenhall", "NZTaunton", "NZCov", "NZCowdie", "NZSheffield", "NZStDay", "NZIpswich", "NZNIR", "NZStoke", "NZNutts", "NZLynn" };
		Assert.Equal(tracks[screen.random - 1], Application.loadedLevelName);

		PlayerPrefs.SetInt("nationalstarted", 1);
		// Round 13 is that final. A win shows gold, hides the menu button, records Champ11 and the
		// world keys, clears nationalstarted and marks Champquit6.
		screen = Results<ChampionshipSchedulesSaNZs>(6, 13, 40, 30, false);
		Assert.True(screen.gold.activeSelf);
		Assert.False(screen.mainmenu.activeSelf);
		Assert.Equal(new[] { 1, 1, 1, 0, 1 }, new[] { "Champ11", "currentworld", "worldp", "nationalstarted", "Champquit6" }.Select(k => PlayerPrefs.GetInt(k)));
	}

	[Fact]
	public void EveryNzRoundSavesPointsAndPosition()
	{
		// A middle round on the upper-case keys still writes the temp points 20, place 2 in
		// ChampPos2 and the saved position.
		ChampionshipSchedulesSaNZs screen = Results<ChampionshipSchedulesSaNZs>(2, 3, 20, 30, false);
		Assert.True(screen.positionbox.activeSelf && screen.nextrace.activeSelf);
		Assert.Equal(new[] { 20, 2, 2 }, new[] { "ChampionshipPoints2temp", "ChampPos2", "ChampionshipPosition-2-playerNZ" }.Select(k => PlayerPrefs.GetInt(k)));
	}

	[Fact]
	public void NzNextRaceFollowsTheRoundByRoundTracks()
	{
		ChampionshipSchedulesSaNZs screen = Results<ChampionshipSchedulesSaNZs>(0, 0, 0, 0, false);
		// One screen is reused, and setting championshipnumber and racenumber directly picks the
		// next scene: for example, championship 1 round 2 loads NZStoke and championship 11 round
		// 1 returns to the menu.
		var rounds = new[] { (1, 2, "NZStoke"), (2, 3, "NZMildenhall"), (3, 1, "NZSheffield"), (4, 4, "NZTaunton"), (5, 6, "NZNutts"), (6, 9, "NZStoke"), (12, 4, "NZSheffield"), (11, 1, "SaNZsUnleashedMainMenu") };
		foreach (var (championship, round, scene) in rounds)
		{
			screen.championshipnumber = championship;
			screen.racenumber = round;
			screen.NextRace();
			Assert.Equal(scene, Application.loadedLevelName);
		}
		// NZCov is loaded first because championship 7 round 3 is expected to leave it as the
		// loaded scene while setting final.
		Application.LoadLevel("NZCov");
		screen.championshipnumber = 7;
		screen.racenumber = 3;
		screen.NextRace();
		Assert.Equal("NZCov", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("final"));
	}

	[Fact]
	public void TitleRaceHeadingShowsForThreeSeconds()
	{
		// Round 4 of championship 8 shows its heading on both texts. After 3 s the text is cleared
		// and running is false; round 3 shows no heading.
		PlayerPrefs.SetInt("championshipnumber", 8);
		PlayerPrefs.SetInt("racenumberNZ8", 4);
		ChampionshipNamePopUp popup = Load<ChampionshipNamePopUp>();
		Engine.Frame();
		Assert.Equal("British Championship Final", popup.message.text);
		Assert.Equal("British Championship Final", popup.messageblk.text);
		Engine.Run(3);
		Assert.Equal("", popup.message.text);
		Assert.False(popup.running);

		PlayerPrefs.SetInt("racenumberNZ8", 3);
		popup = Load<ChampionshipNamePopUp>();
		Engine.Frame();
		Assert.Equal("", popup.message.text);
	}

	static PauseMenu Pause()
	{
		// mode is set before loading. The chase object carries a VehicleCameraFollow so pausing
		// can flag it, and posrace starts active so the tests can see it hidden.
		PlayerPrefs.SetInt("mode", 1);
		PauseMenu pause = Load<PauseMenu>(p => p.chase = new GameObject("chase").AddComponent<VehicleCameraFollow>().gameObject, true);
		pause.posrace.SetActive(true);
		Engine.Frame();
		return pause;
	}

	[Fact]
	public void PauseTogglesTheMenusTimeAndSound()
	{
		PauseMenu pause = Pause();
		// Loading the pause menu is expected to set Penalty to 1; MainMenubt below clears it.
		Assert.Equal(1, PlayerPrefs.GetInt("Penalty"));
		// Pause toggles. The first call stops time and sound and swaps the race display for the
		// retire and table buttons; the second restores time scale and volume to 1 and resets
		// menunumber to 0.
		pause.Pause();
		Assert.True(pause.Paused && pause.chase.GetComponent<VehicleCameraFollow>().paused);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(pause.retire.activeSelf && pause.champtable.activeSelf);
		Assert.False(pause.posrace.activeSelf || pause.MainMenu.activeSelf || pause.restart.activeSelf);
		pause.Pause();
		Assert.False(pause.Paused || pause.chase.GetComponent<VehicleCameraFollow>().paused);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(pause.posrace.activeSelf);
		Assert.False(pause.retire.activeSelf || pause.champtable.activeSelf);
		Assert.Equal(0, pause.menunumber);
	}

	[Fact]
	public void RestartCountsAndReloads()
	{
		// Restart after 1 s is expected to raise restart from 2 to 3 and reload the scene, with
		// the level timer back at 0. With letdadwin set the count stays at 3.
		PlayerPrefs.SetInt("restart", 2);
		PauseMenu pause = Pause();
		Engine.Run(1);
		pause.Restart();
		Engine.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("restart"));
		Assert.Equal(0f, Time.timeSinceLevelLoad);

		pause = Pause();
		pause.letdadwin = true;
		pause.Restart();
		Engine.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("restart"));
	}

	[Fact]
	public void MainMenuButtonClearsThePenalty()
	{
		PauseMenu pause = Pause();
		pause.Pause();
		// Leaving through the menu after pausing clears Penalty, stores 160 under positionKey,
		// loads the main menu and restores a time scale of 1.
		pause.MainMenubt();
		Assert.Equal(0, PlayerPrefs.GetInt("Penalty", 1));
		Assert.Equal(160f, PlayerPrefs.GetFloat("positionKey"));
		Assert.Equal("NZsUnleashedMainMenu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ALeftoverPenaltyTakesSixteenPointsOnceAndFlashes()
	{
		// A leftover Penalty of 1 takes 16 of championship 3's 40 points once, leaving 24, and
		// clears the key. The red message and sound appear by 1.1 s, and the text is empty a
		// second later.
		PlayerPrefs.SetInt("Penalty", 1);
		PlayerPrefs.SetInt("championshipnumber", 3);
		SavePoints(3, ("HumanCar", 40));
		PenaltyForNotExiting penalty = Load<PenaltyForNotExiting>(null, true);
		Engine.Frame();
		Assert.Equal(24, PlayerPrefs.GetInt("ChampionshipPoints-3-HumanCar"));
		Assert.Equal(0, PlayerPrefs.GetInt("Penalty", 1));
		Engine.Run(1.1f);
		Assert.Equal(24, PlayerPrefs.GetInt("ChampionshipPoints-3-HumanCar"));
		Assert.Equal("You Didn't Exit The Game Properly. You Have Been Penalized", penalty.message.text);
		Assert.Equal(Color.red, penalty.message.color);
		Assert.True(penalty.penaltysound.activeSelf);
		Engine.Run(1);
		Assert.Equal("", penalty.message.text);

		// With Penalty at 0, only the reminder text shows and the points stay at 24.
		PlayerPrefs.SetInt("Penalty", 0);
		penalty = Load<PenaltyForNotExiting>();
		Engine.Frame();
		Assert.Equal("Make Sure You Exit The Game Properly", penalty.message.text);
		Assert.Equal(24, PlayerPrefs.GetInt("ChampionshipPoints-3-HumanCar"));
	}

	[Fact]
	public void KillCounterHiddenOnTheTwoFinals()
	{
		// The kill counter is expected to be hidden for round 10 of championship 3 and shown for
		// round 6 of championship 4.
		PlayerPrefs.SetInt("championshipnumber", 3);
		PlayerPrefs.SetInt("racenumbernz3", 10);
		IfRaceResult result = Load<IfRaceResult>();
		Engine.Frame();
		Assert.False(result.kills.activeSelf);
		PlayerPrefs.SetInt("championshipnumber", 4);
		PlayerPrefs.SetInt("racenumbernz4", 6);
		result = Load<IfRaceResult>();
		Engine.Frame();
		Assert.True(result.kills.activeSelf);
	}

	[Fact]
	public void TeammateStatusFollowsHealthAndSpeed()
	{
		// Health 500 at speed 20 reads as okay in yellow. Stopped, the message reads doing good by
		// 0.5 s and needs help in red by a further 0.7 s; moving again restores doing good in
		// green.
		HowsDadDoing status = Load<HowsDadDoing>(s => s.dad = Car("dad").AddComponent<AiCarControllerBangertest>().gameObject);
		AiCarControllerBangertest dad = status.dad.GetComponent<AiCarControllerBangertest>();
		dad.carhealth = 500;
		dad.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
		Engine.Run(0.1f);
		Assert.Equal("He is okay!", status.daddamage.text);
		Assert.Equal(Color.yellow, status.daddamage.color);
		dad.GetComponent<Rigidbody>().velocity = Vector3.zero;
		Engine.Run(0.5f);
		Assert.Equal("He is doing good!", status.dadmessage.text);
		Engine.Run(0.7f);
		Assert.Equal("HE NEEDS HELP!", status.dadmessage.text);
		Assert.Equal(Color.red, status.dadmessage.color);
		dad.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
		Engine.Run(0.1f);
		Assert.Equal("He is doing good!", status.dadmessage.text);
		Assert.Equal(Color.green, status.dadmessage.color);

		// Health 700 reads Almost Wrecked within a frame and 800 reads Wrecked. That text is empty
		// after a further 0.4 s.
		dad.carhealth = 700;
		Engine.Frame();
		Assert.Equal("Almost Wrecked!", status.daddamage.text);
		dad.carhealth = 800;
		Engine.Run(0.2f);
		Assert.Equal("Wrecked!", status.daddamage.text);
		Engine.Run(0.4f);
		Assert.Equal("", status.daddamage.text);
	}

	[Fact]
	public void SectorsSetTheFinishLinesFlags()
	{
		// Sector1 and Sector2 share one finish object holding Laps, with three finish flags
		// preset. Entries tagged car3 and player2 set both sector flags for car3 and car6 and
		// clear those finish flags, leaving car1's flags alone.
		Sector1 first = Load<Sector1>(s => s.Finishline = new GameObject("finish"));
		Sector2 second = first.gameObject.AddComponent<Sector2>();
		second.Finishline = first.Finishline;
		Laps laps = first.Finishline.AddComponent<Laps>();
		laps.car3finishline = laps.car6finishline = laps.car1finishline = true;
		Engine.Frame();
		GameObject car3 = new GameObject("a") { tag = "car3" }, player2 = new GameObject("b") { tag = "player2" }, car1 = new GameObject("c") { tag = "car1" };
		foreach (GameObject car in new[] { car3, player2 })
			first.gameObject.SendMessage("OnTriggerEnter", car.AddComponent<Collider>());
		Assert.True(laps.car3sector1 && laps.car6sector1 && laps.car3sector2 && laps.car6sector2);
		Assert.False(laps.car3finishline || laps.car6finishline || laps.car1sector1);
		// With the first two components disabled, a fresh Sector2 alone handles car1: car1sector2
		// is set, car1finishline stays set and car1sector1 stays unset.
		second.enabled = false;
		first.enabled = false;
		first.gameObject.AddComponent<Sector2>().Finishline = first.Finishline;
		first.gameObject.SendMessage("OnTriggerEnter", car1.AddComponent<Collider>());
		Assert.True(laps.car1sector2 && laps.car1finishline);
		Assert.False(laps.car1sector1);
	}
}
