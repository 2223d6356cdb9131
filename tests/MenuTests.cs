using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TitleLeadsToLevelSelect()
	{
		Play.Start("MenuPage");
		Host.Wait(2.5f);
		Play.Click("TapToRace");
		Host.Wait(2);
		Assert.Equal(0, Play.Object("Levels").transform.position.y);
		Assert.Equal(3, Play.Object("TapToRace").transform.position.x);
	}
}
