/*
 * Each time the panel is enabled, it shows the current score and the stored high score and
 * increments GameManger's gameoverCount.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverPanel : MonoBehaviour {

	public Text currentScoreText;
	public Text highScoreText;


	void OnEnable()
	{
		currentScoreText.text = string.Empty + GameManger._instance_Gamemanger.score;

		highScoreText.text = string.Empty + PlayerPrefs.GetInt ("high_scoreKey");

		GameManger._instance_Gamemanger.gameoverCount++;

		if (GameManger._instance_Gamemanger.gameoverCount % 2 == 0) 
		{
		}
	}

}
