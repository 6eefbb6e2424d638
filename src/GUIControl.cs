/*
 * Routes UI button names to game actions through ActionButton; a name with no matching case does
 * nothing. Most actions go through GameManger's static instance and its panels. Retry resets the
 * camera, the sky, the pillars, the platforms, the buildings, the clouds, the player and the rainy
 * clouds. It then picks a new theme, zeroes the score and arms the touch prompt.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GUIControl : MonoBehaviour {

	public GameManger _gameManagerObject;
	 static Dictionary<string, int> gp;

	public void ActionButton(string btnname)
	{
		switch (btnname) 
		{	
			case "Button_play":
				Button_play ();	
				break;

			case "Button_pause":
				Button_pause ();
				break;

			case "TouchHoldandthenrelease":
				LetGameStart ();
				break;

			case "Button_retry":
				Button_retry ();
				break;
			
			case "Button_Home":
				// Loads the scene at build index 0.
				Application.LoadLevel (0);
				break;

			case "Button_sound":
				SoundOnOff ();
				break;

			case "Button_music":
				MusicOnOff ();
				break;

			case "Button_facebook":
				Button_facebook ();
				break;

			case "Button_leaderboard":
				Button_leaderBoard ();
				break;

			case "Button_rate":
				Button_rate ();
				break;
		}
	}

	void Button_play()
	{
		// Enables the Pillar_mangement component that sits on the game manager object.
		_gameManagerObject.GetComponent<Pillar_mangement> ().enabled = true;

		GameManger._instance_Gamemanger.homeScreenPanel.SetActive (false);
		GameManger._instance_Gamemanger.hudScreenPanel.SetActive (true);
	}

	void Button_pause()
	{
		// A second press resumes the game.
		Time.timeScale = (Time.timeScale == 0) ? 1 : 0;
	}

	void LetGameStart()
	{
		GameManger._instance_Gamemanger.touchholdandthenrelease.SetActive (false);
		GameManger._instance_Gamemanger.isGameStart = true;
	}

	void Button_retry()
	{
		// A retry pressed while isShowingAd is true is ignored.
		if (!GameManger._instance_Gamemanger.isShowingAd) 
		{

			GameManger._instance_Gamemanger._gameCamera.Reset_CameraPos ();

			Sky_mangement._instance_sky_management.myparent_sky.localPosition = new Vector3 (0, -1f, 10);

			GameManger._instance_Gamemanger.gameoverScreenPanel.SetActive (false);

			Pillar_mangement._instance_PillarMangement.Reset_AllPillarOnRetry ();

			Bg_platform_management._instance_Bg_platform_management.Reset_AllPlatformOnRetry ();

			Building_Management._instance_building_management.Reset_AllBuildingOnRetry ();

			CloudManagement._instance_CloudMangement.Reset_AllCloudOnRetry ();

			Sky_mangement._instance_sky_management.Reset_AllSkyOnRetry ();

			GameManger._instance_Gamemanger._playerController.Reset_PlayerPosition ();

			GameManger._instance_Gamemanger.hudScreenPanel.SetActive (true);

			// Setting isKinematic to false puts the player's Rigidbody2D back under physics.
			GameManger._instance_Gamemanger._playerController.gameObject.GetComponent<Rigidbody2D>().isKinematic=false;

			RainyCloud._instance_rainyCloud_management.Reset_AllRainyCloudOnRetry ();

			// This runs after the cloud reset. Its day and night branches switch on every cloud in
			// cloudList, including clouds still waiting in the queue.
			GameManger._instance_Gamemanger.ThemeChange ();

			GameManger._instance_Gamemanger.score = 0;

			GameManger._instance_Gamemanger.scoreText.text = string.Empty + GameManger._instance_Gamemanger.score;

			GameManger._instance_Gamemanger._playerController.playerAnimator.SetBool("isMouseDown",false);

			GameManger._instance_Gamemanger._playerController.playerAnimator.SetBool("isMouseUp",false);

			GameManger._instance_Gamemanger._playerController.playerAnimator.SetBool("isLanding",false);

			GameManger._instance_Gamemanger.touchholdandthenrelease.SetActive(true);

			// After 0.1 seconds, LetGameStart sets isGameStart and hides the prompt, and the next
			// line shows the prompt again. The net result is that isGameStart is true while the
			// prompt stays visible.
			StartCoroutine (ThodiDelayGamestart ());

		}

	}

	IEnumerator ThodiDelayGamestart()
	{
		yield return new WaitForSeconds (0.1f);

		LetGameStart();

		GameManger._instance_Gamemanger.touchholdandthenrelease.SetActive(true);
	}

	void SoundOnOff()
	{
		SfxManager._instance_SfxManager.SoundButtonOnOff ();
	}

	void MusicOnOff()
	{
		SfxManager._instance_SfxManager.MusicButtonOnOff ();
	}

	void Button_facebook()
	{
		GameManger._instance_Gamemanger.fbCustomScript.FB_Login ();
	}

	void Button_leaderBoard()
	{
		GameManger._instance_Gamemanger.mainCamera.GetComponent<LeaderBoard_GooglePlay> ().Show_AndroidLeaderboard ();
	}

	void Button_rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.obrezo.msninjaleap&hl=en");	
	}

}
