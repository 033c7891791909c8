using UnityEngine;
using Xunit;

public class ExampleTests : SceneTest
{
	[Fact]
	public void MenuStartsTheNorthChampionship()
	{
		MainMenuNZsUnleashed menu = Load<MainMenuNZsUnleashed>();
		Engine.Frame();
		menu.loadnorth();
		Engine.Run(0.1f);
		menu.startchamp();
		Assert.Equal(1, PlayerPrefs.GetInt("startnew"));
		Assert.Equal(PlayerPrefs.GetInt("northtrack"), menu.track);
	}
}
