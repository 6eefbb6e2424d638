/*
 * Switches themes repeatedly and checks that every scenery layer and the fixed pillar wear the
 * sprite matching the current theme. It also checks that the moon, the rain objects and the clouds
 * are shown only with their theme.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ThemeTests : SceneTest
{
	/// <summary>
	/// Asserts that every tile's sprite has exactly the given name.
	/// </summary>
	static void AllWear (List<GameObject> tiles, string sprite)
	{
		Assert.All (tiles, g => Assert.Equal (sprite, g.GetComponent<SpriteRenderer> ().sprite.name));
	}

	[Fact]
	public void DayNightAndRainEachComeWithTheirSpritesMoonAndRain ()
	{
		var seen = new HashSet<string> ();
		// Stops as soon as three different themes have appeared, or after 500 changes, whichever
		// comes first.
		for (int i = 0; i < 500 && seen.Count < 3; i++)
		{
			gm.ThemeChange ();
			var sky = Sky_mangement._instance_sky_management.skyList;
			// The theme is read from the first sky sprite by trimming trailing zeros, so "night0"
			// gives "night". The layers then use suffixes 0 to 4.
			string theme = sky [0].GetComponent<SpriteRenderer> ().sprite.name.TrimEnd ('0');
			seen.Add (theme);
			AllWear (sky, theme + "0");
			AllWear (Bg_platform_management._instance_Bg_platform_management.platformList, theme + "1");
			AllWear (Building_Management._instance_building_management.buildingList, theme + "2");
			AllWear (Pillar_mangement._instance_PillarMangement.pillarList, theme + "3");
			AllWear (new List<GameObject> { gm.fixPillar }, theme + "3");
			AllWear (CloudManagement._instance_CloudMangement.cloudList, theme + "4");
			Assert.Equal (theme == "night", gm.nightmoonBg.activeSelf);
			Assert.Equal (theme == "rain", gm.rainyCloudparent.activeSelf);
			Assert.Equal (theme == "rain", gm.rainingPrefabParticle.activeSelf);
			Assert.Equal (theme == "rain", gm.rainMusicLooper.activeSelf);
			// Regular clouds must be hidden only while it rains.
			Assert.All (CloudManagement._instance_CloudMangement.cloudList, g => Assert.Equal (theme != "rain", g.activeSelf));
		}
		// The themes seen must be exactly day, night and rain, no more and no fewer.
		Assert.Equal (new HashSet<string> { "day", "night", "rain" }, seen);
	}
}
