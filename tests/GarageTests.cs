/*
 * Drives the garage, livery and grid scripts through PlayerPrefs and checks the materials, models
 * and positions they settle on after one or more engine frames. Painter builds a script with a
 * Renderer and a named material array, so each result can be matched to the array index the script
 * chose. TitleRaceGrid, PlaceSlots and Grade lay out cars, numbered start slots and roof
 * hierarchies. The championship-grid tests then read these back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Garage and liveries (ChangeLiverySaNZ, NZliveryMainMenu, RebelSelection, NZlivery,
/// NZvsNZLivery) and the car's look and start slot in a race (Carselection, MoveFrontWheels,
/// FlagSelector, CarStatsNZ, CarstatsAndGrade). Materials are blank stand-ins told apart by name.
/// </summary>
public class GarageTests : SceneTest
{
	/// <summary>
	/// Names run from m0 upward, so an asserted name such as m16 is the array index the script
	/// picked.
	/// </summary>
	static Material[] Materials(int count)
	{
		return Enumerable.Range(0, count).Select(i => new Material("m" + i)).ToArray();
	}

	/// <summary>
	/// The Renderer is added and the public materials field filled inside the load callback, so
	/// both exist before the script's first frame reads them. T must expose a field named
	/// materials, or GetField returns null and SetValue throws.
	/// </summary>
	static T Painter<T>(int materials) where T : MonoBehaviour
	{
		return Load<T>(p =>
		{
			p.gameObject.AddComponent<Renderer>();
			typeof(T).GetField("materials").SetValue(p, Materials(materials));
		});
	}

	[Fact]
	public void GaragePaintsTheLiveryAndShowsItsModel()
	{
		// With 30 materials, livery 31 must paint index 1, put mondeocar at inview and sapphirecar
		// at outview, and write cartype 0. The -1 default proves the key was saved rather than
		// missing.
		PlayerPrefs.SetInt("livery", 31);
		ChangeLiverySaNZ garage = Painter<ChangeLiverySaNZ>(30);
		garage.inview.position = new Vector3(0, 0, 0);
		garage.outview.position = new Vector3(100, 0, 0);
		Engine.Frame();
		Assert.Equal("m1", garage.GetComponent<Renderer>().sharedMaterial.name);
		Assert.Equal("m1", garage.rrcs.sharedMaterial.name);
		Assert.Equal(garage.inview.position, garage.mondeocar.position);
		Assert.Equal(garage.outview.position, garage.sapphirecar.position);
		Assert.Equal(0, PlayerPrefs.GetInt("cartype", -1));

		// Livery 16 switches the view to sapphirecar, saves cartype 1 and livery 16, and paints
		// bwoa with m16.
		garage.livery = 16;
		Engine.Frame();
		Assert.Equal(garage.inview.position, garage.sapphirecar.position);
		Assert.Equal(1, PlayerPrefs.GetInt("cartype"));
		Assert.Equal(16, PlayerPrefs.GetInt("livery"));
		Assert.Equal("m16", garage.bwoa.sharedMaterial.name);

		// 35 lies past the top step of 33, so the saved livery must stay at 16.
		garage.livery = 35;
		Engine.Frame();
		Assert.Equal(16, PlayerPrefs.GetInt("livery"));
	}

	[Fact]
	public void GarageStepsStopAtZeroAndThirtyThree()
	{
		ChangeLiverySaNZ garage = Painter<ChangeLiverySaNZ>(30);
		Engine.Frame();
		// leftlivery at 0 must not go below 0, and two rightlivery calls from 32 must stop at 33
		// rather than wrap.
		garage.leftlivery();
		Assert.Equal(0, garage.livery);
		garage.livery = 32;
		garage.rightlivery();
		garage.rightlivery();
		Assert.Equal(33, garage.livery);
	}

	[Fact]
	public void MenuPreviewWrapsBetweenZeroAndResetback()
	{
		// resetback 17 sets the wrap point. Stepping right from 8 reaches 9, which hides airfilter
		// and saves 9; one more step to 10 shows airfilter again.
		PlayerPrefs.SetInt("liverynz", 8);
		NZliveryMainMenu preview = Painter<NZliveryMainMenu>(10);
		preview.resetback = 17;
		Engine.Frame();
		preview.rightlivery();
		Engine.Frame();
		Assert.False(preview.airfilter.activeSelf);
		Assert.Equal(9, PlayerPrefs.GetInt("liverynz"));
		Assert.Equal("m9", preview.w.sharedMaterial.name);
		preview.rightlivery();
		Engine.Frame();
		Assert.True(preview.airfilter.activeSelf);

		// Stepping left from 0 wraps to resetback minus one, 16, and saves it.
		preview.livery = 0;
		preview.leftlivery();
		Engine.Frame();
		Assert.Equal(16, preview.livery);
		Assert.Equal(16, PlayerPrefs.GetInt("liverynz"));

		// Stepping right from 16 wraps to 0, yet liverynz keeps 16, so the wrapped value is not
		// saved within that frame.
		preview.livery = 16;
		Engine.Frame();
		preview.rightlivery();
		Engine.Frame();
		Assert.Equal(0, preview.livery);
		Assert.Equal(16, PlayerPrefs.GetInt("liverynz"));
	}

	[Fact]
	public void RebelSelectionWrapsFromZeroToFourteen()
	{
		// With 15 materials the range is 0 to 14. Left from 0 wraps to 14 and saves it; right from
		// 14 wraps to 0 without changing the saved 14. Both rendstockchas and rendinside follow
		// the current index.
		RebelSelection rebel = Painter<RebelSelection>(15);
		Engine.Frame();
		rebel.leftlivery();
		Engine.Frame();
		Assert.Equal(14, PlayerPrefs.GetInt("livery"));
		Assert.Equal("m14", rebel.rendstockchas.sharedMaterial.name);
		rebel.rightlivery();
		Engine.Frame();
		Assert.Equal(0, rebel.livery);
		Assert.Equal(14, PlayerPrefs.GetInt("livery"));
		Assert.Equal("m0", rebel.rendinside.sharedMaterial.name);
	}

	[Fact]
	public void RaceCarWearsTheSavedNzLivery()
	{
		// With 9 materials, a saved liverynz of 11 paints index 2 on rend and w and shows
		// airfilter; a fresh car with liverynz 9 hides airfilter.
		PlayerPrefs.SetInt("liverynz", 11);
		NZlivery car = Painter<NZlivery>(9);
		Engine.Frame();
		Assert.Equal("m2", car.rend.sharedMaterial.name);
		Assert.Equal("m2", car.w.sharedMaterial.name);
		Assert.True(car.airfilter.activeSelf);
		PlayerPrefs.SetInt("liverynz", 9);
		car = Painter<NZlivery>(9);
		Engine.Frame();
		Assert.False(car.airfilter.activeSelf);
	}

	[Fact]
	public void RaceCarWearsTheSavedLiveryOnItsModel()
	{
		// With 12 materials, livery 15 paints index 3 and sets mondeo; livery 12 sets sapphire
		// instead.
		PlayerPrefs.SetInt("livery", 15);
		NZvsNZLivery car = Painter<NZvsNZLivery>(12);
		Engine.Frame();
		Assert.Equal("m3", car.rend.sharedMaterial.name);
		Assert.Equal("m3", car.rrcs.sharedMaterial.name);
		Assert.True(car.mondeo && !car.sapphire);
		PlayerPrefs.SetInt("livery", 12);
		car = Painter<NZvsNZLivery>(12);
		Engine.Frame();
		Assert.True(car.sapphire && !car.mondeo);
	}

	[Fact]
	public void CarTypePicksTheModelAndWheel()
	{
		// cartype 1 makes MoveFrontWheels put wheel at the moveto position; cartype 0 makes
		// Carselection show mondeo and hide sapphire.
		PlayerPrefs.SetInt("cartype", 1);
		MoveFrontWheels wheels = Load<MoveFrontWheels>();
		wheels.moveto.position = new Vector3(1, 2, 3);
		Engine.Frame();
		Assert.Equal(new Vector3(1, 2, 3), wheels.wheel.position);
		PlayerPrefs.SetInt("cartype", 0);
		Carselection selection = Load<Carselection>();
		Engine.Frame();
		Assert.False(selection.sapphire.activeSelf);
		Assert.True(selection.mondeo.activeSelf);
	}

	[Fact]
	public void OnlyTheSavedFlagSurvives()
	{
		// Flag 4 keeps only nznorth and destroys the other flag objects. Unity's overloaded
		// equality makes destroyed objects compare equal to null.
		PlayerPrefs.SetInt("flag", 4);
		FlagSelector flags = Load<FlagSelector>(null, true);
		Engine.Frame();
		Assert.True(flags.nznorth != null && flags.nznorth.activeSelf);
		Assert.True(flags.nz1 == null && flags.nz2 == null && flags.nz3 == null && flags.nzsouth == null && flags.nzmadcow == null);
		// Flag 0 keeps none of them, not even nznorth.
		PlayerPrefs.SetInt("flag", 0);
		flags = Load<FlagSelector>();
		Engine.Frame();
		Assert.True(flags.nznorth == null && flags.nz1 == null);
	}

	[Fact]
	public void ChampionFlagShowsOnlyWithItsResult()
	{
		// championflag 11 with currentchamp 2 shows the flags parent and twonzflag only.
		PlayerPrefs.SetInt("championflag", 11);
		PlayerPrefs.SetInt("currentchamp", 2);
		CarStatsNZ stats = Load<CarStatsNZ>(null, true);
		Engine.Frame();
		Assert.True(stats.flags.activeSelf && stats.twonzflag.activeSelf);
		Assert.False(stats.onenzflag.activeSelf || stats.threenzflag.activeSelf);

		// Code 1, with no currentnorth saved, activates the parent but leaves northflag hidden.
		PlayerPrefs.SetInt("championflag", 1);
		stats = Load<CarStatsNZ>(null, true);
		Engine.Frame();
		Assert.True(stats.flags.activeSelf);
		Assert.False(stats.northflag.activeSelf);
	}

	[Fact]
	public void CareerAverageIsPointsPerRace()
	{
		// 30 points over 4 races gives an average of 7.5.
		PlayerPrefs.SetFloat("totalnzscore", 30);
		PlayerPrefs.SetInt("racenumbernzcareer", 4);
		CarStatsNZ stats = Load<CarStatsNZ>();
		Engine.Frame();
		Assert.Equal(7.5f, stats.averagescore);
	}

	// The player and two AI cars with saved championship positions, and sixteen slots along x.
	static GameObject[] TitleRaceGrid(int championship)
	{
		// Positions 3, 1 and 16 are saved under ChampionshipPosition-championship-name for the
		// Player-tagged car and the AI cars named 34 and 81.
		string[] names = { "HumanCar", "34", "81" };
		int[] positions = { 3, 1, 16 };
		GameObject[] cars = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			cars[i] = new GameObject(names[i]);
			cars[i].tag = i == 0 ? "Player" : "AICar";
			PlayerPrefs.SetInt("ChampionshipPosition-" + championship + "-" + names[i], positions[i]);
		}
		return cars;
	}

	static void PlaceSlots(MonoBehaviour script)
	{
		// Slot pN sits at x = N, so a car's x coordinate after gridding is the number of the slot
		// it was sent to.
		for (int i = 1; i <= 16; i++)
			((Transform)script.GetType().GetField("p" + i).GetValue(script)).position = new Vector3(i, 0, 0);
	}

	[Fact]
	public void TitleRaceFormsTheGridFromSavedPositions()
	{
		// Race 7 of championship 4 is a title race. The cars stay put on the first frame and reach
		// their saved slots within 0.3 seconds: the player to 3, car 34 to 1 and car 81 to 16.
		PlayerPrefs.SetInt("championshipnumber", 4);
		PlayerPrefs.SetInt("racenumbernz4", 7);
		GameObject[] cars = null;
		// The cars are created inside the load callback so they already exist when the script
		// looks them up.
		CarStatsNZ stats = Load<CarStatsNZ>(s => cars = TitleRaceGrid(4));
		PlaceSlots(stats);
		Engine.Frame();
		Assert.Equal(Vector3.zero, cars[0].transform.position);
		Engine.Run(0.3f);
		Assert.True(stats.championshiprace);
		Assert.Equal(new Vector3(3, 0, 0), cars[0].transform.position);
		Assert.Equal(new Vector3(1, 0, 0), cars[1].transform.position);
		Assert.Equal(new Vector3(16, 0, 0), cars[2].transform.position);

		// Race 6 is not a title race, so the AI car keeps its spawn position at the origin.
		PlayerPrefs.SetInt("racenumbernz4", 6);
		stats = Load<CarStatsNZ>(s => cars = TitleRaceGrid(4));
		Engine.Run(0.3f);
		Assert.False(stats.championshiprace);
		Assert.Equal(Vector3.zero, cars[1].transform.position);
	}

	// The player's car with both roof sets where CarstatsAndGrade looks for them, all showing.
	static CarstatsAndGrade Grade()
	{
		return Load<CarstatsAndGrade>(g =>
		{
			GameObject car = new GameObject("playerNZ");
			car.tag = "Player";
			// Disabling releasecars stops its Update and other per-frame callbacks, so release
			// holds only what CarstatsAndGrade writes into it.
			car.AddComponent<releasecars>().enabled = false;
			g.player = car;
			g.playercar = car.transform;
			g.NZs = true;
			// Mondeo roofs get a mondeoroof prefix under NZ, while Sapphire roofs keep bare names
			// under NZSap (1). The names british through National appear in both sets.
			string[] mondeo = { "white", "yellow", "blue", "red", "super", "british", "scottish", "gold", "ORC", "irish", "National" };
			string[] sapphire = { "whitesap", "yellowsap", "bluesap", "redsap", "superstar", "british", "scottish", "gold", "ORC", "irish", "National" };
			GameObject nz = new GameObject("NZ"), sap = new GameObject("NZSap (1)");
			nz.transform.parent = car.transform;
			sap.transform.parent = car.transform;
			foreach (string roof in mondeo) new GameObject("mondeoroof" + roof).transform.parent = nz.transform;
			foreach (string roof in sapphire) new GameObject(roof).transform.parent = sap.transform;
			// Each grid slot sits at x equal to its name's length (white 5, yellow 6, blue 4, red
			// 3, superstar 9), so every slot has a distinct position the assertions can match.
			foreach (string slot in new[] { "white", "yellow", "blue", "red", "superstar" })
				typeof(CarstatsAndGrade).GetField(slot).SetValue(g, new GameObject(slot) { transform = { position = new Vector3(slot.Length, 0, 0) } }.transform);
		});
	}

	[Fact]
	public void ChosenChampionRoofReplacesTheGradeRoofs()
	{
		// Holding currentbritish and choosing championroof 1 shows only the british roof, starts
		// the car on the superstar slot and sets release to 8.
		PlayerPrefs.SetInt("currentbritish", 1);
		PlayerPrefs.SetInt("championroof", 1);
		CarstatsAndGrade grade = Grade();
		Engine.Frame();
		Assert.True(grade.champion);
		Assert.True(grade.britishroof.activeSelf);
		Assert.False(grade.whiteroof.activeSelf || grade.redroof.activeSelf || grade.superroof.activeSelf);
		Assert.Equal(grade.superstar.position, grade.playercar.position);
		Assert.Equal(8f, grade.player.GetComponent<releasecars>().release);

		// championroof 2 switches the roof to superroof, and the grade roofs such as blueroof stay
		// hidden.
		PlayerPrefs.SetInt("championroof", 2);
		grade = Grade();
		Engine.Frame();
		Assert.True(grade.superroof.activeSelf);
		Assert.False(grade.blueroof.activeSelf);
	}

	[Fact]
	public void SapphireRoofsAreFoundByTheirOwnPath()
	{
		// With cartype 1 the roofs come from the Sapphire set, so championroof 5 with currentirish
		// lights sirishroof.
		PlayerPrefs.SetInt("cartype", 1);
		PlayerPrefs.SetInt("currentirish", 1);
		PlayerPrefs.SetInt("championroof", 5);
		CarstatsAndGrade grade = Grade();
		Engine.Frame();
		Assert.False(grade.mondeo);
		Assert.True(grade.sirishroof.activeSelf);
		Assert.False(grade.swhiteroof.activeSelf || grade.ssuperroof.activeSelf);
	}

	[Fact]
	public void ChampionshipPositionBandPicksTheSlotAndRelease()
	{
		PlayerPrefs.SetInt("cartype", 0);
		PlayerPrefs.SetInt("championshipnumber", 2);
		// Each tuple is a saved championship position with the slot and release it must choose.
		// The samples fix only these points, not the band edges.
		var bands = new[] { (2, "superstar", 8f), (5, "red", 8f), (7, "blue", 7f), (13, "yellow", 6f), (14, "white", 5f) };
		foreach (var (position, slot, release) in bands)
		{
			PlayerPrefs.SetInt("ChampPos2", position);
			CarstatsAndGrade grade = Grade();
			// NZs is turned off before the first frame, the state in which these bands are
			// checked.
			grade.NZs = false;
			Engine.Frame();
			Transform expected = (Transform)typeof(CarstatsAndGrade).GetField(slot).GetValue(grade);
			Assert.Equal(expected.position, grade.playercar.position);
			Assert.Equal(release, grade.player.GetComponent<releasecars>().release);
		}
	}

	[Fact]
	public void TitleChampionshipsFirstRaceClearsItsTitle()
	{
		// The first race of championship 8 clears currentbritish, while britishp records 1 and the
		// car still counts as champion.
		PlayerPrefs.SetInt("championshipnumber", 8);
		PlayerPrefs.SetInt("racenumberNZ8", 1);
		PlayerPrefs.SetInt("currentbritish", 1);
		CarstatsAndGrade grade = Grade();
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("currentbritish"));
		Assert.Equal(1, grade.britishp);
		Assert.True(grade.champion);
	}

	[Fact]
	public void TitleRaceGridFollowsSavedPositions()
	{
		// Race 4 of championship 7 starts on the white slot that ChampPos 14 picks. Within 0.3
		// seconds it regrids to the saved positions: the player to slot 5 and car 81 to slot 2,
		// with release 8.
		PlayerPrefs.SetInt("championshipnumber", 7);
		PlayerPrefs.SetInt("racenumberNZ7", 4);
		PlayerPrefs.SetInt("ChampPos7", 14);
		CarstatsAndGrade grade = Grade();
		// The rival is made after the script loads but before its first frame, and it is still
		// found when the grid forms.
		GameObject rival = new GameObject("81") { tag = "AICar" };
		PlayerPrefs.SetInt("ChampionshipPosition-7-81", 2);
		PlayerPrefs.SetInt("ChampionshipPosition-7-playerNZ", 5);
		PlaceSlots(grade);
		Engine.Frame();
		Assert.Equal(grade.white.position, grade.playercar.position);
		Engine.Run(0.3f);
		Assert.True(grade.championshiprace);
		Assert.Equal(new Vector3(5, 0, 0), grade.playercar.position);
		Assert.Equal(new Vector3(2, 0, 0), rival.transform.position);
		Assert.Equal(8f, grade.player.GetComponent<releasecars>().release);

		// Race 1 of championship 11 is also a title race, so the player is placed on saved slot 3.
		PlayerPrefs.SetInt("championshipnumber", 11);
		PlayerPrefs.SetInt("racenumberNZ11", 1);
		PlayerPrefs.SetInt("ChampionshipPosition-11-playerNZ", 3);
		grade = Grade();
		PlaceSlots(grade);
		Engine.Run(0.3f);
		Assert.True(grade.championshiprace);
		Assert.Equal(new Vector3(3, 0, 0), grade.playercar.position);
	}
}
