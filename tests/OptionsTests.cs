/*
 * Covers the screens that store settings in PlayerPrefs: the options screen with its skill label,
 * flag unlocks, sound and adaptive toggles and level change, and the in-race bleeper and squeal
 * toggles. It also covers the results-table font size and column offsets. Options loads the screen
 * and runs one frame so its setup has read the saved keys. Tests reopen the screen to see what an
 * earlier press saved.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Options screen (NZoptionscreen), in-race sound options (PositionBleeper) and the results-table
/// layout (ChampionshipUIoptions, ChangeFontSize, MoveUIbutton).
/// </summary>
public class OptionsTests : SceneTest
{
	static NZoptionscreen Options()
	{
		NZoptionscreen options = Load<NZoptionscreen>(null, true);
		Engine.Frame();
		return options;
	}

	[Fact]
	public void SkillLabelFollowsTheLevel()
	{
		// A fresh save shows Professional, and a saved level of 4 shows Extreme.
		Assert.Equal("Professional", Options().skill.text);
		PlayerPrefs.SetFloat("level", 4);
		Assert.Equal("Extreme", Options().skill.text);
	}

	[Fact]
	public void WonChampionshipsUnlockTheirFlags()
	{
		// currentchamp picks one of nz1 to nz3 by its value, so 2 unlocks only nz2.
		// currentnationalpoints 1 unlocks its button, but currentnorth 2 does not unlock nznorth.
		PlayerPrefs.SetInt("currentchamp", 2);
		PlayerPrefs.SetInt("currentnationalpoints", 1);
		PlayerPrefs.SetInt("currentnorth", 2);
		NZoptionscreen options = Options();
		Assert.True(options.nz2.interactable && options.nznationalpoints.interactable);
		Assert.False(options.nz1.interactable || options.nz3.interactable || options.nznorth.interactable || options.nznationalchamp.interactable);
	}

	[Fact]
	public void SoundTogglesWrapAround()
	{
		NZoptionscreen options = Options();
		Assert.True(options.imageon.activeSelf);
		// Pressing addon from on turns the bleeper off and writes Champquit1 as 0. A second press
		// saves bleeper 3; the next frame turns that into bleepernumber 1, and the frame after
		// shows the on image again.
		options.addon();
		Engine.Frame();
		Assert.True(options.imageoff.activeSelf && !options.imageon.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Champquit1", 1));
		options.addon();
		Assert.Equal(3f, PlayerPrefs.GetFloat("bleeper"));
		Engine.Frame();
		Assert.Equal(1f, options.bleepernumber);
		Engine.Frame();
		Assert.True(options.imageon.activeSelf);

		// Squeal flips to off on one press and saves 1 on the next.
		options.squeal();
		Engine.Frame();
		Assert.True(options.squealimageoff.activeSelf && !options.squealimageon.activeSelf);
		options.squeal();
		Assert.Equal(1f, PlayerPrefs.GetFloat("squeal"));
	}

	[Fact]
	public void AdaptiveToggleCyclesThreeFourFiveAndIsSaved()
	{
		NZoptionscreen options = Options();
		Assert.True(options.adaptiveimageon.activeSelf);
		// One press saves level 4, which a reopened screen shows as Extreme with the adaptive
		// image off. A second press and a frame bring both the field and the saved level to 3.
		options.adaptiveadd();
		options = Options();
		Assert.Equal("Extreme", options.skill.text);
		Assert.True(options.adaptiveimageoff.activeSelf && !options.adaptiveimageon.activeSelf);
		options.adaptiveadd();
		Engine.Frame();
		Assert.Equal(3f, options.adaptivenumber);
		Assert.Equal(3f, PlayerPrefs.GetFloat("level"));
	}

	[Fact]
	public void FlagButtonsStoreTheirCodes()
	{
		NZoptionscreen options = Options();
		// Each flag button must save the code paired with it; the -1 default proves every press
		// wrote the key.
		var codes = new System.Collections.Generic.Dictionary<System.Action, int>
		{
			{ options.nz1f, 10 }, { options.nz2f, 11 }, { options.nz3f, 12 }, { options.nznorthf, 1 }, { options.nzsouthf, 2 },
			{ options.nzgpf, 3 }, { options.nzbosf, 4 }, { options.nzinvitationf, 5 }, { options.nzminipointsf, 6 },
			{ options.nzminichampf, 7 }, { options.nznationalpointsf, 8 }, { options.nznationalchampf, 9 }, { options.noflag, 0 },
		};
		foreach (var code in codes)
		{
			code.Key();
			Assert.Equal(code.Value, PlayerPrefs.GetInt("championflag", -1));
		}
	}

	[Fact]
	public void ChangingLevelWipesProgressButKeepsTheNewLevel()
	{
		PlayerPrefs.SetInt("currentnorth", 1);
		NZoptionscreen options = Options();
		options.alloptions.SetActive(true);
		// easy only opens the confirmation panel and hides the options. continuethesame reverses
		// that and keeps level 0.
		options.easy();
		Assert.True(options.deletestatslevels.activeSelf);
		Assert.False(options.alloptions.activeSelf);
		options.continuethesame();
		Assert.True(options.alloptions.activeSelf && !options.deletestatslevels.activeSelf);
		Assert.Equal(0f, PlayerPrefs.GetFloat("level"));

		// medium followed by deletestatschangelevel saves level 2, clears currentnorth and
		// reloads, shown by timeSinceLevelLoad back at 0.
		Engine.Run(1);
		options.medium();
		options.deletestatschangelevel();
		Assert.Equal(2f, PlayerPrefs.GetFloat("level"));
		Assert.Equal(0, PlayerPrefs.GetInt("currentnorth"));
		Assert.Equal(0f, Time.timeSinceLevelLoad);
	}

	[Fact]
	public void TestSwitchesSetEveryUnlockTheScreenReads()
	{
		NZoptionscreen options = Options();
		// test2 writes every unlock during a frame, so after Engine.Reset a new screen finds the
		// national and nz1 flags unlocked and championshipnumber at 1. test clears those keys on
		// the next frame.
		options.test2 = true;
		Engine.Frame();
		Engine.Reset();
		options = Options();
		Assert.True(options.nznationalpoints.interactable && options.nznationalchamp.interactable && options.nz1.interactable);
		Assert.Equal(1, PlayerPrefs.GetInt("championshipnumber"));
		options.test = true;
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("currentnationalpoints") + PlayerPrefs.GetInt("currentnationalchamp") + PlayerPrefs.GetInt("currentchamp"));
	}

	[Fact]
	public void BleeperAndSquealToggleBetweenOnAndOff()
	{
		// Defaults show the bleeper off and squeal on. addon saves 1, and squeal alternates
		// between 2 for off and 1 for on.
		PositionBleeper bleeper = Load<PositionBleeper>();
		Engine.Frame();
		Assert.True(bleeper.imageoff.activeSelf && !bleeper.imageon.activeSelf);
		Assert.True(bleeper.squealimageon.activeSelf && !bleeper.squealimageoff.activeSelf);
		bleeper.addon();
		Assert.Equal(1f, PlayerPrefs.GetFloat("bleeper"));
		Assert.True(bleeper.imageon.activeSelf && !bleeper.imageoff.activeSelf);
		bleeper.squeal();
		Assert.Equal(2f, PlayerPrefs.GetFloat("squeal"));
		Assert.True(bleeper.squealimageoff.activeSelf);
		bleeper.squeal();
		Assert.Equal(1f, PlayerPrefs.GetFloat("squeal"));
		Assert.True(bleeper.squealimageon.activeSelf);
	}

	[Fact]
	public void BleepFrequencyIsSaved()
	{
		PositionBleeper bleeper = Load<PositionBleeper>();
		// low, medium and high save howoften as 30, 15 and 2.
		bleeper.low();
		Assert.Equal(30, PlayerPrefs.GetInt("howoften"));
		bleeper.medium();
		Assert.Equal(15, PlayerPrefs.GetInt("howoften"));
		bleeper.high();
		Assert.Equal(2, PlayerPrefs.GetInt("howoften"));
	}

	[Fact]
	public void ResultsTableFontSizeStaysBetweenTenAndFifty()
	{
		// Font size is clamped to 10 to 50, so upsize at 50 and downsize at 10 change nothing. The
		// label shows one decimal place, so 49 reads 49.0.
		PlayerPrefs.SetInt("fontsize", 50);
		ChampionshipUIoptions ui = Load<ChampionshipUIoptions>();
		Engine.Frame();
		ui.upsize();
		Assert.Equal(50, ui.fontsize);
		ui.downsize();
		Engine.Frame();
		Assert.Equal("49.0", ui.fontsizetext.text);
		Assert.Equal(49, PlayerPrefs.GetInt("fontsize"));
		PlayerPrefs.SetInt("fontsize", 10);
		ui = Load<ChampionshipUIoptions>();
		Engine.Frame();
		ui.downsize();
		Assert.Equal(10, ui.fontsize);
	}

	[Fact]
	public void ResultsTableOffsetsMoveLeftUpAndRightDown()
	{
		ChampionshipUIoptions ui = Load<ChampionshipUIoptions>();
		Engine.Frame();
		// Left adds one and right subtracts one. Two lefts and a right leave movename at 1, one
		// right leaves movepoints at -1, and one of each leaves moveposition at 0.
		ui.moveleftname();
		ui.moveleftname();
		ui.moverightpoints();
		ui.moveleftposition();
		ui.moverightposition();
		ui.moverightname();
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("movename"));
		Assert.Equal(-1, PlayerPrefs.GetInt("movepoints"));
		Assert.Equal(0, PlayerPrefs.GetInt("moveposition"));
		Assert.Equal("-1.0", ui.movepointstext.text);
	}

	[Fact]
	public void SavedFontSizeAndOffsetsApplyToTheTable()
	{
		// ChangeFontSize applies the saved size 20 to the label's Text. MoveUIbutton with drivers
		// and points set moves x from 10 to 5, matching movename 3 plus movepoints 2, while
		// moveposition 7 plays no part.
		PlayerPrefs.SetInt("fontsize", 20);
		PlayerPrefs.SetInt("movename", 3);
		PlayerPrefs.SetInt("movepoints", 2);
		PlayerPrefs.SetInt("moveposition", 7);
		GameObject label = new GameObject("Label");
		Text text = label.AddComponent<Text>();
		label.AddComponent<ChangeFontSize>();
		MoveUIbutton move = label.AddComponent<MoveUIbutton>();
		move.drivers = true;
		move.points = true;
		label.transform.position = new Vector3(10, 5, 0);
		Engine.Frame();
		Assert.Equal(20, text.fontSize);
		Assert.Equal(new Vector3(5, 5, 0), label.transform.position);
	}
}
