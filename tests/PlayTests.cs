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
