using UnityEngine;
using Xunit;

public class HomeTests : SceneTest
{
	[Fact]
	public void FirstLaunchWritesZeroThenShowsTheSavedBest ()
	{
		Assert.True (PlayerPrefs.HasKey ("high_scoreKey"));
		Assert.Equal ("High Score : 0", gm.highScoreText_HomeScreen.text);
		PlayerPrefs.SetInt ("high_scoreKey", 7);
		Scene.Load ();
		Assert.Equal ("High Score : 7", GameManger._instance_Gamemanger.highScoreText_HomeScreen.text);
	}
}

public class ButtonTests : SceneTest
{
	[Fact]
	public void HomeLoadsTheHomeScreenWithTheSavedBest ()
	{
		Program.Run ("Button_play");
		PlayerPrefs.SetInt ("high_scoreKey", 4);
		Program.Run ("Button_Home");
		var home = GameManger._instance_Gamemanger;
		Assert.NotSame (gm, home);
		Assert.True (home.homeScreenPanel.activeSelf);
		Assert.False (home.hudScreenPanel.activeSelf);
		Assert.Equal ("High Score : 4", home.highScoreText_HomeScreen.text);
	}

	[Fact]
	public void SoundAndMusicEachMuteAndUnmuteTheirOwnSource ()
	{
		var sfx = SfxManager._instance_SfxManager;
		Program.Run ("Button_sound");
		Assert.True (sfx.soundSource.mute);
		Assert.False (sfx.musicSource.mute);
		Program.Run ("Button_music");
		Program.Run ("Button_sound");
		Assert.False (sfx.soundSource.mute);
		Assert.True (sfx.musicSource.mute);
	}

	[Fact]
	public void LeaderboardShowsAndRateOpensTheStorePage ()
	{
		Assert.Contains ("Leaderboard shown", Printed (() => Program.Run ("Button_leaderboard")));
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", Printed (() => Program.Run ("Button_rate")));
	}
}
