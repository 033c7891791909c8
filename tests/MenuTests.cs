/*
 * Exercises MainMenuNZsUnleashed through its public button methods and the PlayerPrefs keys it
 * reads and writes. Each test checks which panels are active, which scene
 * Application.loadedLevelName reports, and which keys are set or cleared. Some tests run engine
 * frames before pressing buttons or asserting, because the random track picks and panel switches
 * appear only after frames have passed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Main menu, championship selection and progress buttons (MainMenuNZsUnleashed).
/// </summary>
public class MainMenuTests : SceneTest
{
	static MainMenuNZsUnleashed Menu(bool hidden = false) { return Load<MainMenuNZsUnleashed>(null, hidden); }

	[Fact]
	public void AwakeSetsUpTheMenu()
	{
		// The assertions run straight after loading, so they check the menu's setup on load. That
		// means the shuffle label, a saved level of 3 while the level field stays 0, and a 30 fps
		// cap. It also means only the main panel shows and Champquit values are read, with 1 for
		// the unset key.
		PlayerPrefs.SetInt("shuffle", 4);
		PlayerPrefs.SetInt("Champquit9", 0);
		PlayerPrefs.SetInt("Champquit10", 1);
		MainMenuNZsUnleashed menu = Menu();
		Assert.Equal("4", menu.shuffletxt.text);
		Assert.Equal(3f, PlayerPrefs.GetFloat("level"));
		Assert.Equal(0f, menu.level);
		Assert.Equal(30, Application.targetFrameRate);
		Assert.True(menu.mainmenu.activeSelf);
		Assert.False(menu.options.activeSelf || menu.startchampionship.activeSelf || menu.singleraceopt.activeSelf);
		Assert.Equal(1, menu.champquit1);
		Assert.Equal(0, menu.champquit9);
		Assert.Equal(1, menu.champquit10);
	}

	[Fact]
	public void GameCompletedNeedsAllNineFlagsAndTheTitle()
	{
		// The completed button needs all nine of these flags at 1 and currentchamp at 1; a 2 in
		// either place hides it.
		string[] flags = { "currentnorth", "currentsouth", "currentnzgp", "currentnzbos", "currentinvitation", "currentnzminipoints", "currentnzminichamp", "currentnationalpoints", "currentnationalchamp" };
		foreach (string flag in flags) PlayerPrefs.SetInt(flag, 1);
		PlayerPrefs.SetInt("currentchamp", 2);
		Assert.False(Menu(true).gamecompletedbutton.activeSelf);
		PlayerPrefs.SetInt("currentchamp", 1);
		Assert.True(Menu(true).gamecompletedbutton.activeSelf);
		PlayerPrefs.SetInt("currentnorth", 2);
		Assert.False(Menu(true).gamecompletedbutton.activeSelf);
	}

	[Fact]
	public void PanelButtonsSwitchPanelsAndMoveTheLogoCover()
	{
		// With saved level 2, gamecompletedchosen opens the medium panel. Options moves the logo
		// cover to bottom, and the completed panel moves it back to top.
		PlayerPrefs.SetFloat("level", 2);
		MainMenuNZsUnleashed menu = Menu(true);
		menu.top.position = new Vector3(0, 10, 0);
		menu.bottom.position = new Vector3(0, -10, 0);
		menu.optionsbt();
		Assert.True(menu.options.activeSelf);
		Assert.False(menu.mainmenu.activeSelf);
		Assert.Equal(menu.bottom.position, menu.hidecarslogo.position);
		menu.gamecompletedchosen();
		Assert.True(menu.gamecompletedmedium.activeSelf);
		Assert.False(menu.gamecompletedhard.activeSelf || menu.options.activeSelf);
		Assert.Equal(menu.top.position, menu.hidecarslogo.position);
		menu.singleracesmenu();
		Assert.True(menu.singleraceopt.activeSelf);
		menu.championships();
		Assert.True(menu.championshipsscreen.activeSelf);
		Assert.False(menu.startchampionshipbool);
		menu.mainmenubt();
		Assert.True(menu.mainmenu.activeSelf);
		Assert.False(menu.gamecompletedmedium.activeSelf || menu.championshipsscreen.activeSelf);
	}

	[Fact]
	public void SingleRacesSetUpARaceAndLoadItsTrack()
	{
		MainMenuNZsUnleashed menu = Menu();
		var loaders = new Dictionary<System.Action, string>
		{
			{ menu.loadMeeanee, "NZMeeanee" }, { menu.loadPalmerston, "NZPalmerston" }, { menu.loadStratford, "NZStratford" },
			{ menu.loadWanganui, "NZWanganui" }, { menu.loadHuntly, "NZHuntly" }, { menu.loadrotura, "NZrotura" },
			{ menu.loadnelson, "NZnelson" }, { menu.loadwoodford, "NZwoodford" }, { menu.loadtester, "Tester" },
		};
		foreach (var loader in loaders)
		{
			// All four keys are preset to 7 and startnew to 0, so a sum of zero and a startnew of
			// 1 prove each loader resets the keys itself.
			foreach (string key in new[] { "championshipnumber", "mode", "wf", "raceclass" }) PlayerPrefs.SetInt(key, 7);
			PlayerPrefs.SetInt("startnew", 0);
			loader.Key();
			Assert.Equal(loader.Value, Application.loadedLevelName);
			Assert.Equal(0, PlayerPrefs.GetInt("championshipnumber") + PlayerPrefs.GetInt("mode") + PlayerPrefs.GetInt("wf") + PlayerPrefs.GetInt("raceclass"));
			Assert.Equal(1, PlayerPrefs.GetInt("startnew"));
		}
	}

	[Fact]
	public void AnUnstartedChampionshipOffersStartNew()
	{
		MainMenuNZsUnleashed menu = Menu(true);
		Engine.Frame();
		// loadsouth saves championship 2 in mode 1. Within 0.1 seconds its panel offers Start New
		// and not Continue, since no south championship was started.
		menu.loadsouth();
		Assert.Equal(2, PlayerPrefs.GetInt("championshipnumber"));
		Assert.Equal(1, PlayerPrefs.GetInt("mode"));
		Engine.Run(0.1f);
		Assert.True(menu.startchampionship.activeSelf && menu.startnewchampionship.activeSelf);
		Assert.False(menu.continuechamp.activeSelf);

		// startchamp saves randomsouth as southtrack and loads NZwoodford when it is 21, otherwise
		// NZnelson.
		menu.startchamp();
		Assert.Equal(menu.randomsouth, PlayerPrefs.GetInt("southtrack"));
		Assert.Equal(menu.randomsouth == 21 ? "NZwoodford" : "NZnelson", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("startnew"));
	}

	[Fact]
	public void AStartedChampionshipOffersContinue()
	{
		PlayerPrefs.SetInt("nzgpstarted", 1);
		MainMenuNZsUnleashed menu = Menu(true);
		Engine.Frame();
		// The frame picks random between 1 and 5. A saved nzgpstarted makes the panel offer
		// Continue instead of Start New.
		Assert.InRange(menu.random, 1, 5);
		menu.loadNZGrandPrix();
		Engine.Run(0.1f);
		Assert.True(menu.continuechamp.activeSelf);
		Assert.False(menu.startnewchampionship.activeSelf);
	}

	[Fact]
	public void StartingAChampionshipWithAFixedTrackKeepsIt()
	{
		MainMenuNZsUnleashed menu = Menu();
		Engine.Frame();
		// The battle championship loads NZwoodford and writes neither northtrack nor southtrack.
		menu.loadbattle();
		Engine.Frame();
		menu.startchamp();
		Assert.Equal("NZwoodford", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("northtrack", 0) + PlayerPrefs.GetInt("southtrack", 0));
	}

	[Fact]
	public void ContinueLoadsTheSavedOrFixedTrack()
	{
		MainMenuNZsUnleashed menu = Menu();
		Engine.Frame();
		// Championship 5 loads the track saved in nzgrandprix, where 3 gives NZStratford, and
		// reads its round from racenumbernz5. Championships 6 and 3 load fixed tracks whatever is
		// saved.
		PlayerPrefs.SetInt("championshipnumber", 5);
		PlayerPrefs.SetInt("nzgrandprix", 3);
		PlayerPrefs.SetInt("racenumbernz5", 2);
		menu.conchamp();
		Assert.Equal("NZStratford", Application.loadedLevelName);
		Assert.Equal(2, menu.racenumber);
		PlayerPrefs.SetInt("championshipnumber", 6);
		menu.conchamp();
		Assert.Equal("NZrotura", Application.loadedLevelName);
		PlayerPrefs.SetInt("championshipnumber", 3);
		menu.conchamp();
		Assert.Equal("NZnelson", Application.loadedLevelName);
	}

	[Fact]
	public void AnUnknownTrackLoadsNothing()
	{
		MainMenuNZsUnleashed menu = Menu();
		PlayerPrefs.SetInt("championshipnumber", 1);
		// northtrack 9 matches no track, so the scene stays the starting Test scene.
		PlayerPrefs.SetInt("northtrack", 9);
		menu.conchamp();
		Assert.Equal("Test", Application.loadedLevelName);
	}

	[Fact]
	public void DeleteProgressWipesOnTheNextFrameAndReloads()
	{
		MainMenuNZsUnleashed menu = Menu();
		// Running one second first lets the reload show as timeSinceLevelLoad dropping to 0. The
		// level key survives the call itself and is gone one frame later.
		Engine.Run(1);
		menu.deleteprogress();
		Assert.Equal(3f, PlayerPrefs.GetFloat("level"));
		Engine.Frame();
		Assert.Equal(-1f, PlayerPrefs.GetFloat("level", -1));
		Assert.Equal(0f, Time.timeSinceLevelLoad);
	}

	[Fact]
	public void NewSeasonClearsRoundsAndFlagsButKeepsTitles()
	{
		MainMenuNZsUnleashed menu = Menu();
		// A new season clears round numbers and the started and finished flags but keeps the
		// won-title flag, then reloads.
		PlayerPrefs.SetInt("racenumbernz3", 5);
		PlayerPrefs.SetInt("nationalstarted", 1);
		PlayerPrefs.SetInt("nationalp", 1);
		PlayerPrefs.SetInt("currentnationalchamp", 1);
		Engine.Run(1);
		menu.startnewseason();
		Assert.Equal(0, PlayerPrefs.GetInt("racenumbernz3") + PlayerPrefs.GetInt("nationalstarted") + PlayerPrefs.GetInt("nationalp"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentnationalchamp"));
		Assert.Equal(0f, Time.timeSinceLevelLoad);
	}

	[Fact]
	public void Level4IsTheLevelTheMenuReadsBack()
	{
		// A second menu instance reads the saved level 4 back into its level field.
		Menu().level4();
		Assert.Equal(4f, Menu().level);
		Assert.Equal(4f, PlayerPrefs.GetFloat("level"));
	}

	[Fact]
	public void LinksOpenTheirAddressesAndExitQuits()
	{
		MainMenuNZsUnleashed menu = Menu();
		// Output from all six calls is captured together, and exit must print Quit after the five
		// link calls.
		string printed = Printed(() =>
		{
			menu.loadfacebook();
			menu.loadfacebookmusic();
			menu.loadtwitter();
			menu.loadstore();
			menu.loadfennetec();
			menu.exit();
		});
		Assert.Contains("https://www.facebook.com/groups/example-racing-group/", printed);
		Assert.Contains("https://www.facebook.com/example-band/", printed);
		Assert.Contains("https://twitter.com/example-studio/", printed);
		Assert.Contains("details?id=com.example.racinggame", printed);
		Assert.Contains("http://www.studio.example/", printed);
		Assert.EndsWith("Quit", printed.Trim());
	}
}
