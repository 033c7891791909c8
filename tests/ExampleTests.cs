/*
 * Runs the Example assembly's non-public static Main three times on one shared save. It expects a
 * new three-race North Championship, then a continued one, then a completed one that returns to
 * the menu and leaves northp at 1.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ExampleTests : SceneTest
{
	[Fact]
	public void ThreeRunsPlayTheNorthChampionship()
	{
		MethodInfo main = Assembly.Load("Example").GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
		string first = Printed(() => main.Invoke(null, null));
		Assert.Contains("North Championship, Start New", first);
		Assert.Contains("Race 1 of 3", first);
		string second = Printed(() => main.Invoke(null, null));
		Assert.Contains("North Championship, Continue", second);
		// Builds the expected scene from the northtrack value the first run saved; any value
		// outside 1 to 4 maps to NZHuntly.
		Assert.Contains("Next Race asks for scene: " + PlayerPrefs.GetInt("northtrack") switch { 1 => "NZMeeanee", 2 => "NZPalmerston", 3 => "NZStratford", 4 => "NZWanganui", _ => "NZHuntly" }, second);
		string third = Printed(() => main.Invoke(null, null));
		Assert.Contains("Race 3 of 3", third);
		Assert.Contains("North Championship Completed", third);
		Assert.Contains("Next Race asks for scene: NZsUnleashedMainMenu", third);
		Assert.Equal(1, PlayerPrefs.GetInt("northp"));
	}
}
