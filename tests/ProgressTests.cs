/*
 * Sets progress keys in PlayerPrefs, loads one progress screen at a time, and checks which cups,
 * medals, ticks and figures it shows or which scene a career button loads. Most scripts are
 * asserted after one Engine.Frame so their first frame has read the keys. ChampStats is asserted
 * straight after loading. Tests with several cases load the script again after changing keys.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Championship unlocks and medals (EnableCups, StatusChampionships, ChampStats), career figures
/// (RaceStats, Titles, Rebel10Stats, SeasonCount) and career mode (CareerMode, CareerModeNew,
/// ResetCareer, ResetCareerCompletion).
/// </summary>
public class ProgressTests : SceneTest
{
	static EnableCups Cups()
	{
		EnableCups cups = Load<EnableCups>(null, true);
		Engine.Frame();
		return cups;
	}

	[Fact]
	public void AFreshSaveOffersOnlyNorth()
	{
		// With no keys saved, only the north cup shows and can be clicked, while south and new
		// season stay hidden.
		EnableCups cups = Cups();
		Assert.True(cups.north.activeSelf && cups.northb.interactable);
		Assert.False(cups.south.activeSelf || cups.southb.interactable || cups.newseason.activeSelf);
	}

	[Fact]
	public void EachFinishedChampionshipOpensTheNext()
	{
		// Finishing north, south and invitation disables their buttons and opens the next cup,
		// nzgrandprix, without yet showing battle.
		PlayerPrefs.SetInt("northp", 1);
		PlayerPrefs.SetInt("southp", 1);
		PlayerPrefs.SetInt("invitationp", 1);
		EnableCups cups = Cups();
		Assert.False(cups.northb.interactable || cups.southb.interactable || cups.invitationb.interactable);
		Assert.True(cups.invitation.activeSelf && cups.nzgrandprix.activeSelf && cups.nzgrandprixb.interactable);
		Assert.False(cups.battle.activeSelf);

		// With the remaining championships finished, every cup shows, the finished ones are
		// disabled, and new season appears.
		PlayerPrefs.SetInt("nzgrandprixp", 1);
		PlayerPrefs.SetInt("battlep", 1);
		PlayerPrefs.SetInt("nzminip", 1);
		PlayerPrefs.SetInt("nationalp", 1);
		PlayerPrefs.SetInt("nzchampp", 1);
		cups = Cups();
		Assert.False(cups.nzgrandprixb.interactable || cups.nzchampb.interactable);
		Assert.True(cups.battle.activeSelf && cups.nzmini.activeSelf && cups.national.activeSelf && cups.nzchamp.activeSelf && cups.newseason.activeSelf);
	}

	[Fact]
	public void MedalsAndThePointsTotalShowOnEnable()
	{
		// Medals stack by value: 1 shows the dog medal, 2 adds silver and 3 adds the cup, as
		// Champ8, Champ1 and nationalpoints for champ9 show. The total text adds
		// Championship1Points and Championship6Points, 40 + 36 = 76.
		PlayerPrefs.SetInt("Champ1", 2);
		PlayerPrefs.SetInt("Champ8", 1);
		PlayerPrefs.SetInt("nationalpoints", 3);
		PlayerPrefs.SetInt("minipoints", 4);
		PlayerPrefs.SetInt("Championship1Points", 40);
		PlayerPrefs.SetInt("Championship6Points", 36);
		PlayerPrefs.SetInt("Champ7", 3);
		EnableCups cups = Cups();
		Assert.True(cups.silverchamp1.activeSelf && cups.dogchamp1.activeSelf && !cups.cupchamp1.activeSelf);
		Assert.True(cups.dogchamp8.activeSelf && !cups.silverchamp8.activeSelf);
		Assert.True(cups.cupchamp9.activeSelf && cups.silverchamp9.activeSelf && cups.dogchamp9.activeSelf);
		Assert.True(cups.cupchamp7.activeSelf);
		Assert.False(cups.dogchamp10.activeSelf || cups.dogchamp2.activeSelf);
		Assert.Equal("76 / 864", cups.highscoret.text);
	}

	[Fact]
	public void TheTestResetClearsProgressAndTheStartedFlagsTheMenuReads()
	{
		foreach (string key in new[] { "northp", "nzchampp", "northstarted", "nzgpstarted", "ministarted", "nationalstarted" })
			PlayerPrefs.SetInt(key, 1);
		EnableCups cups = Cups();
		// test clears progress and the started flags yet leaves national, new season and stats
		// showing and message4 hidden. Setting test2 runs the same clearing on the next frame.
		cups.test();
		Assert.Equal(0, PlayerPrefs.GetInt("northp") + PlayerPrefs.GetInt("nzchampp"));
		Assert.Equal(0, PlayerPrefs.GetInt("northstarted") + PlayerPrefs.GetInt("nzgpstarted") + PlayerPrefs.GetInt("ministarted") + PlayerPrefs.GetInt("nationalstarted"));
		Assert.True(cups.national.activeSelf && cups.newseason.activeSelf && cups.stats.activeSelf);
		Assert.False(cups.message4.activeSelf);

		foreach (string key in new[] { "southp", "northstarted", "nzgpstarted", "ministarted" })
			PlayerPrefs.SetInt(key, 1);
		cups.test2 = true;
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("southp") + PlayerPrefs.GetInt("northstarted") + PlayerPrefs.GetInt("nzgpstarted") + PlayerPrefs.GetInt("ministarted"));
	}

	[Fact]
	public void StatusTicksShowWonChampionships()
	{
		// currentnorth 1 and currentnationalchamp 3 both tick their boxes, while currentchamp 2
		// leaves tick10 off and only 1 turns it on.
		PlayerPrefs.SetInt("currentnorth", 1);
		PlayerPrefs.SetInt("currentnationalchamp", 3);
		PlayerPrefs.SetInt("currentchamp", 2);
		StatusChampionships status = Load<StatusChampionships>(null, true);
		Engine.Frame();
		Assert.True(status.tick1.activeSelf && status.tick9.activeSelf);
		Assert.False(status.tick2.activeSelf || status.tick10.activeSelf);
		PlayerPrefs.SetInt("currentchamp", 1);
		status = Load<StatusChampionships>(null, true);
		Engine.Frame();
		Assert.True(status.tick10.activeSelf);
	}

	[Fact]
	public void ChampStatsKeepsTheBestPoints()
	{
		// Each championship keeps the higher of its temp and saved points and saves that back: 40
		// beats 30, 50 beats 20, and an unset championship reads 0.
		PlayerPrefs.SetInt("ChampionshipPoints1temp", 40);
		PlayerPrefs.SetInt("Championship1Points", 30);
		PlayerPrefs.SetInt("ChampionshipPoints5temp", 20);
		PlayerPrefs.SetInt("Championship5Points", 50);
		ChampStats stats = Load<ChampStats>();
		Assert.Equal("40 / 96", stats.championship1t.text);
		Assert.Equal(40, PlayerPrefs.GetInt("Championship1Points"));
		Assert.Equal("50 / 192", stats.championship5t.text);
		Assert.Equal(50, PlayerPrefs.GetInt("Championship5Points"));
		Assert.Equal("0 / 160", stats.championship6t.text);
	}

	[Fact]
	public void CareerStatsShowTheNzCareer()
	{
		// The average is total points over races to two decimals, 50 / 4 = 12.50, and zero races
		// show 0.00.
		PlayerPrefs.SetFloat("totalnzscore", 50);
		PlayerPrefs.SetInt("racenumbernzcareer", 4);
		PlayerPrefs.SetInt("nzwin", 2);
		PlayerPrefs.SetInt("titles", 1);
		PlayerPrefs.SetInt("nzchampion", 3);
		PlayerPrefs.SetInt("streakwinrecord", 5);
		PlayerPrefs.SetInt("streaklooserecord", 6);
		RaceStats stats = Load<RaceStats>(s => s.nz = true);
		Engine.Frame();
		Assert.Equal("12.50", stats.average.text);
		Assert.Equal(new[] { "4", "50", "2", "1", "3", "5", "6" }, new[] { stats.racetotal.text, stats.points.text, stats.tlwins.text, stats.titlestxt.text, stats.nzcwins.text, stats.streakwins.text, stats.streakloose.text });

		PlayerPrefs.SetInt("racenumbernzcareer", 0);
		stats = Load<RaceStats>(s => s.nz = true);
		Engine.Frame();
		Assert.Equal("0.00", stats.average.text);
	}

	[Fact]
	public void TitleCountsAreShown()
	{
		// The Uk and National counts appear in their labels, an unset count shows 0, and UkA holds
		// the raw Uk value.
		PlayerPrefs.SetInt("Uk", 2);
		PlayerPrefs.SetInt("National", 1);
		Titles titles = Load<Titles>();
		Engine.Frame();
		Assert.Equal("UK Opens  2", titles.UK.text);
		Assert.Equal("National's  1", titles.National.text);
		Assert.Equal("Europeans  0", titles.European.text);
		Assert.Equal(2, titles.UkA);
	}

	[Fact]
	public void RebelRecordAndGrade()
	{
		// Without complete, the grade reads Unranked and the record 160. Setting complete to 1
		// saves positionKey 45 as recordKey and grades European.
		PlayerPrefs.SetFloat("positionKey", 45);
		Rebel10Stats stats = Load<Rebel10Stats>();
		Engine.Frame();
		Assert.Equal("Unranked", stats.gradetext.text);
		Assert.Equal("160", stats.recordtext.text);

		PlayerPrefs.SetInt("complete", 1);
		stats = Load<Rebel10Stats>();
		Engine.Frame();
		Assert.Equal(45f, PlayerPrefs.GetFloat("recordKey"));
		Assert.Equal("European", stats.gradetext.text);

		// With complete still 1, recordKey 0 and positionKey 170 leave the record text at 160.
		PlayerPrefs.SetFloat("recordKey", 0);
		PlayerPrefs.SetFloat("positionKey", 170);
		stats = Load<Rebel10Stats>();
		Engine.Frame();
		Assert.Equal("160", stats.recordtext.text);
	}

	[Fact]
	public void SeasonCountAddsASeasonWithTheLastShuffleRoll()
	{
		// Both labels show the saved season. AddSeason increments it and saves the frame's random
		// roll, between 1 and 8, as shuffle.
		PlayerPrefs.SetInt("seasonnumber", 3);
		SeasonCount season = Load<SeasonCount>();
		Engine.Frame();
		Assert.Equal("Season 3", season.whitetext.text);
		Assert.Equal("Season 3", season.blacktext.text);
		Assert.InRange(season.random, 1, 8);
		season.AddSeason();
		Assert.Equal(4, PlayerPrefs.GetInt("seasonnumber"));
		Assert.Equal(season.random, PlayerPrefs.GetInt("shuffle"));
	}

	[Fact]
	public void CareerModeLoadsTheSavedLevelsRace()
	{
		// Saved level 4 loads redtoprace and hides crazyrace. After National 1 and level 11, the
		// next frame shows crazyrace and f1test while the button still loads redtoprace.
		PlayerPrefs.SetInt("level", 4);
		CareerMode career = Load<CareerMode>(null, true);
		Engine.Frame();
		Assert.False(career.crazyrace.activeSelf);
		career.careermode();
		Assert.Equal("redtoprace", Application.loadedLevelName);
		PlayerPrefs.SetInt("National", 1);
		PlayerPrefs.SetInt("level", 11);
		Engine.Frame();
		Assert.True(career.crazyrace.activeSelf && career.f1test.activeSelf);
		career.careermode();
		Assert.Equal("redtoprace", Application.loadedLevelName);
	}

	[Fact]
	public void CareerModeNewLoadsTheSavedLevelsRace()
	{
		// A fresh save loads whitetoprace; level 10, read on the next frame, loads
		// nationaltoprace.
		CareerModeNew career = Load<CareerModeNew>();
		Engine.Frame();
		career.careermode();
		Assert.Equal("whitetoprace", Application.loadedLevelName);
		PlayerPrefs.SetInt("level", 10);
		Engine.Frame();
		career.careermode();
		Assert.Equal("nationaltoprace", Application.loadedLevelName);
	}

	[Fact]
	public void ResettingTheCareerSavesLevelOne()
	{
		// ResetCareer shows the saved level in levelB, and Reset saves 1. ResetCareerCompletion
		// saves 1 on its first frame without any call.
		PlayerPrefs.SetInt("level", 7);
		ResetCareer reset = Load<ResetCareer>();
		Engine.Frame();
		Assert.Equal(7, reset.levelB);
		reset.Reset();
		Assert.Equal(1, PlayerPrefs.GetInt("level"));

		PlayerPrefs.SetInt("level", 7);
		Load<ResetCareerCompletion>();
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
	}
}
