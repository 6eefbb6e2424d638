/*
 * Checks how the loaded scene's scenery managers place and recycle their tiles. Each test starts
 * from a fresh scene built by the base constructor. Tiles must start in a gap-free row, and a
 * recycled tile must be placed after the current last one. A duplicated manager object must remove
 * all its manager components, and drifting clouds and the following camera must behave as
 * expected.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneryTests : SceneTest
{
	/// <summary>
	/// Asserts that tile i sits at the start x plus i times the prefab's renderer width, to three
	/// decimals, and under the given parent. A null parent means the scene root. With width 4 and
	/// start 0, tiles sit at 0, 4, 8.
	/// </summary>
	static void EdgeToEdge (List<GameObject> tiles, Transform start, GameObject prefab, Transform parent = null)
	{
		float width = prefab.GetComponent<Renderer> ().bounds.size.x;
		for (int i = 0; i < tiles.Count; i++)
		{
			Assert.Equal (start.position.x + i * width, tiles [i].transform.position.x, 3);
			Assert.Same (parent, tiles [i].transform.parent);
		}
	}

	[Fact]
	public void TilesAreLaidEdgeToEdgeFromTheirStart ()
	{
		var bg = Bg_platform_management._instance_Bg_platform_management;
		var building = Building_Management._instance_building_management;
		var sky = Sky_mangement._instance_sky_management;
		var rainy = RainyCloud._instance_rainyCloud_management;
		// Platforms and buildings are expected at the root, while sky and rainy cloud tiles are
		// expected under their own parent objects.
		EdgeToEdge (bg.platformList, bg.startPosition, bg.platformBasePrefab);
		EdgeToEdge (building.buildingList, building.startPosition, building.buildingPrefab);
		EdgeToEdge (sky.skyList, sky.startPosition, sky.skyPrefab, sky.myparent_sky);
		EdgeToEdge (rainy.rainyCloudList, rainy.startPosition, rainy.rainyCloudPrefab, rainy.myparent_rainyCloud);
	}

	[Fact]
	public void APushedTileIsLaidOneWidthAfterTheLastAndAnEmptyQueueDoesNothing ()
	{
		var bg = Bg_platform_management._instance_Bg_platform_management;
		float last = bg.lastX_PlatformBasePos;
		// Pushing hides the tile, and the next pooling call shows it one width past the recorded
		// last x. For platforms that width is 4, so a last x of 12 puts the tile at 16. The second
		// call finds the queue empty and must leave the last x at 16.
		bg.PushPlatformBase_Queue (bg.platformList [0]);
		Assert.False (bg.platformList [0].activeSelf);
		bg.PlatformBase_pooling ();
		Assert.True (bg.platformList [0].activeSelf);
		Assert.Equal (last + 4, bg.platformList [0].transform.position.x, 3);
		bg.PlatformBase_pooling ();
		Assert.Equal (last + 4, bg.lastX_PlatformBasePos, 3);

		var building = Building_Management._instance_building_management;
		last = building.lastX_buildingPos;
		building.PushBuilding_Queue (building.buildingList [0]);
		// Buildings step by 6, and the second pooling call again runs on an empty queue.
		building.Build_pooling ();
		building.Build_pooling ();
		Assert.Equal (last + 6, building.buildingList [0].transform.position.x, 3);
		Assert.Equal (last + 6, building.lastX_buildingPos, 3);
	}

	[Fact]
	public void ASecondManagerRemovesItselfAndBuildsNoPool ()
	{
		// The copy carries every component of the manager object, so each manager is expected to
		// remove itself, keep the original singleton and leave each pool at its configured size
		// rather than doubled.
		var copy = Object.Instantiate (gm.gameObject, gm.transform.position, Quaternion.identity);
		Assert.Null (copy.GetComponent<GameManger> ());
		Assert.Null (copy.GetComponent<Bg_platform_management> ());
		Assert.Null (copy.GetComponent<Building_Management> ());
		Assert.Null (copy.GetComponent<CloudManagement> ());
		Assert.Null (copy.GetComponent<Pillar_mangement> ());
		Assert.Null (copy.GetComponent<Sky_mangement> ());
		Assert.Null (copy.GetComponent<RainyCloud> ());
		Assert.Same (gm, GameManger._instance_Gamemanger);
		Assert.Equal (Bg_platform_management._instance_Bg_platform_management.noOfBgPlatform, Bg_platform_management._instance_Bg_platform_management.platformList.Count);
		Assert.Equal (Pillar_mangement._instance_PillarMangement.noOfPillarTopool, Pillar_mangement._instance_PillarMangement.pillarList.Count);
		Assert.Equal (Sky_mangement._instance_sky_management.noOfSkyToPool, Sky_mangement._instance_sky_management.skyList.Count);
	}

	[Fact]
	public void CloudsLieAtRandomGapsAndHeightsAndDriftLeft ()
	{
		var clouds = CloudManagement._instance_CloudMangement;
		float lastX = clouds.startPosition.position.x;
		var before = new List<float> ();
		foreach (var cloud in clouds.cloudList)
		{
			var at = cloud.transform.position;
			// The gap from the previous cloud, or from the start point for the first, must fall in
			// the min to max range. The upper bound gets 0.001 of slack for float rounding.
			Assert.InRange (at.x - lastX, clouds.minX, clouds.maxX + 0.001f);
			Assert.InRange (at.y, clouds.minY, clouds.maxY);
			lastX = at.x;
			before.Add (at.x);
		}
		// After a tenth of a second of game time, every cloud must sit strictly left of its first
		// position.
		Program.Run ("wait 0.1");
		for (int i = 0; i < before.Count; i++)
			Assert.True (clouds.cloudList [i].transform.position.x < before [i]);
	}

	[Fact]
	public void TheCameraFollowsThePlayerAtMostTrackSpeedAFrameAndResets ()
	{
		var camera = gm._gameCamera;
		// The camera starts at x 2, so one fixed step moves it trackSpeed times fixedDeltaTime
		// toward the player. With 5 and 0.02 that gives 2.1. After a second it settles at 12, two
		// units past the player.
		gm._playerController.transform.position = new Vector3 (10, -0.75f, 0);
		Host.Step ();
		Assert.Equal (2 + camera.trackSpeed * Time.fixedDeltaTime, camera.transform.position.x, 3);
		Program.Run ("wait 1");
		Assert.Equal (12, camera.transform.position.x, 3);
		camera.Reset_CameraPos ();
		Assert.Equal (2, camera.transform.position.x, 3);
	}
}
