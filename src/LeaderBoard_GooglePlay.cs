using UnityEngine;

/// <summary>
/// Sits on the main camera and shows the leaderboard.
/// </summary>
public class LeaderBoard_GooglePlay : MonoBehaviour {

	public void Show_AndroidLeaderboard()
	{
		Social.ShowLeaderboardUI ();
	}
}
