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
