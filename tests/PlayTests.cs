using UnityEngine;
using Xunit;

public class PlayTests : SceneTest
{
	[Fact]
	public void PlayShowsTheHudAndLaysThePillars ()
	{
		Program.Run ("Button_play");
		Assert.False (gm.homeScreenPanel.activeSelf);
		Assert.True (gm.hudScreenPanel.activeSelf);
		var pillars = Pillar_mangement._instance_PillarMangement;
		float lastX = pillars.startPosition.position.x;
		foreach (var pillar in pillars.pillarList)
		{
			var at = pillar.transform.position;
			Assert.True (pillar.activeSelf);
			Assert.InRange (at.x - lastX, pillars.minX, pillars.maxX + 0.001f);
			Assert.InRange (at.y, pillars.minY, pillars.maxY);
			lastX = at.x;
		}
	}
}
