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

public class LeapTests : SceneTest
{
	void LandThenFall ()
	{
		Program.Run ("Button_play");
		Program.Run ("TouchHoldandthenrelease");
		Program.Run ("hold 0.5");
		Assert.Equal (1, gm.score);
		Assert.Equal ("1", gm.scoreText.text);
		Assert.True (gm._playerController.playerAnimator.GetBool ("isLanding"));
		Program.Run ("hold 2");
	}

	[Fact]
	public void ALandingScoresAndAFallEndsTheRunSavingTheBest ()
	{
		LandThenFall ();
		Assert.False (gm.isGameStart);
		Assert.True (gm._playerController.GetComponent<Rigidbody2D> ().isKinematic);
		Assert.Equal (1, PlayerPrefs.GetInt ("high_scoreKey"));
		Assert.Equal (1, gm.highScore);
		Assert.False (gm.hudScreenPanel.activeSelf);
		Assert.True (gm.gameoverScreenPanel.activeSelf);
	}

	[Fact]
	public void TheGameOverPanelShowsScoreAndBestAndCountsTheShowing ()
	{
		LandThenFall ();
		var panel = gm.gameoverScreenPanel.GetComponent<GameOverPanel> ();
		Assert.Equal ("1", panel.currentScoreText.text);
		Assert.Equal ("1", panel.highScoreText.text);
		Assert.Equal (1, gm.gameoverCount);
	}
}

public class RetryTests : SceneTest
{
	[Fact]
	public void TheTouchPromptHidesAndStartsTheRun ()
	{
		Program.Run ("Button_play");
		Program.Run ("TouchHoldandthenrelease");
		Assert.False (gm.touchholdandthenrelease.activeSelf);
		Assert.True (gm.isGameStart);
	}

	void Fall ()
	{
		Program.Run ("Button_play");
		Program.Run ("TouchHoldandthenrelease");
		Program.Run ("hold 2");
	}

	[Fact]
	public void RetryPutsEverythingBackAndStartsTheRunLater ()
	{
		Fall ();
		gm.score = 3;
		var pillars = Pillar_mangement._instance_PillarMangement;
		var sky = Sky_mangement._instance_sky_management;
		var rainy = RainyCloud._instance_rainyCloud_management;
		var bg = Bg_platform_management._instance_Bg_platform_management;
		var building = Building_Management._instance_building_management;
		pillars.PushPillar_Queue (pillars.pillarList [0]);
		sky.PushSky_Queue (sky.skyList [0]);
		rainy.PushRainyCloud_Queue (rainy.rainyCloudList [0]);
		bg.PushPlatformBase_Queue (bg.platformList [0]);
		building.PushBuilding_Queue (building.buildingList [0]);
		Program.Run ("Button_retry");
		foreach (var first in new[] { pillars.pillarList [0], sky.skyList [0], rainy.rainyCloudList [0], bg.platformList [0], building.buildingList [0] })
			Assert.True (first.activeSelf);
		Assert.Equal (2, gm._gameCamera.transform.position.x, 3);
		Assert.Equal (new Vector3 (0, -1, 10), sky.myparent_sky.localPosition);
		Assert.Equal (new Vector3 (0, -0.75f, 0), gm._playerController.transform.position);
		Assert.False (gm._playerController.GetComponent<Rigidbody2D> ().isKinematic);
		Assert.False (gm.gameoverScreenPanel.activeSelf);
		Assert.True (gm.hudScreenPanel.activeSelf);
		Assert.Equal ("0", gm.scoreText.text);
		foreach (var flag in new[] { "isMouseDown", "isMouseUp", "isLanding" })
			Assert.False (gm._playerController.playerAnimator.GetBool (flag));
		Assert.False (gm.isGameStart);
		Program.Run ("wait 0.1");
		Assert.True (gm.isGameStart);
		Assert.True (gm.touchholdandthenrelease.activeSelf);
	}

	[Fact]
	public void RetryIsIgnoredWhileAnAdShows ()
	{
		Fall ();
		gm.isShowingAd = true;
		Program.Run ("Button_retry");
		Assert.True (gm.gameoverScreenPanel.activeSelf);
		Assert.True (gm._playerController.GetComponent<Rigidbody2D> ().isKinematic);
	}
}
