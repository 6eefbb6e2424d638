using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class HomeTests
{
	[Fact]
	public void FirstLaunchWritesZeroThenShowsTheSavedBest ()
	{
		PlayerPrefs.DeleteAll ();
		Host.levels.Clear ();
		Host.levels.Add (() => { var g = new GameObject ("GameManager"); g.AddComponent<GameManger> ().highScoreText_HomeScreen = g.AddComponent<Text> (); });
		Application.LoadLevel (0);
		Assert.True (PlayerPrefs.HasKey ("high_scoreKey"));
		Assert.Equal ("High Score : 0", GameManger._instance_Gamemanger.highScoreText_HomeScreen.text);
		PlayerPrefs.SetInt ("high_scoreKey", 7);
		Application.LoadLevel (0);
		Assert.Equal ("High Score : 7", GameManger._instance_Gamemanger.highScoreText_HomeScreen.text);
	}
}
