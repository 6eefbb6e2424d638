/*
 * Holds scene references and shared game state as a static instance, and stores the high score
 * under the PlayerPrefs key high_scoreKey. ThemeChange picks a day, night or rain look and writes
 * the matching sprite onto every object in the sky, platform, building, cloud and pillar lists. It
 * reaches those lists through the other managers' static instances, so those instances must
 * already be set. Every sprite list uses the same indices: 0 for sky, 1 for platform, 2 for
 * building, 3 for pillars and fixPillar, and 4 for cloud. Each list therefore needs at least five
 * entries. The rain look also shows the rain particles and rainy cloud parent and hides the normal
 * clouds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManger : MonoBehaviour {

	public GameObject mainCamera;

	public static GameManger _instance_Gamemanger;
	public PlayerController _playerController;

	public GameCamera _gameCamera;
	public GameObject homeScreenPanel;
	public GameObject hudScreenPanel;
	public GameObject gameoverScreenPanel;

	public bool isGameStart;

	public GameObject touchholdandthenrelease;

	public Text scoreText;
	public int score;
	public GameObject nightmoonBg;

	public GameObject rainingPrefabParticle;

	public GameObject fixPillar;
	public List<Sprite> daySprite=new List<Sprite>();
	public List<Sprite> nightSprite=new List<Sprite>();
	public List<Sprite> rainySprite=new List<Sprite>();

	public GameObject rainyCloudparent;

	public int highScore;

	/// <summary>
	/// Incremented by GameOverPanel on each enable.
	/// </summary>
	public int gameoverCount;

	public Text highScoreText_HomeScreen;

	public FB_Custom fbCustomScript;

	public GameObject rainMusicLooper;

	public GoogleMobileAds_Custom googleMobileAdsScript;

	/// <summary>
	/// While this is true, GUIControl ignores retry presses.
	/// </summary>
	public bool isShowingAd;

	public int timesInterAdToshow;

	void Awake () 
	{
		if (_instance_Gamemanger && _instance_Gamemanger != this) 
		{
			Destroy (this);
			return;
		} 
		else
			_instance_Gamemanger = this;


		// On the first run the key is written as 0, so later reads always find it.
		if (PlayerPrefs.HasKey ("high_scoreKey")) 
		{
			highScore = PlayerPrefs.GetInt ("high_scoreKey");
		} 
		else 
		{
			PlayerPrefs.SetInt ("high_scoreKey", 0);
			highScore = PlayerPrefs.GetInt ("high_scoreKey");
		}

		highScoreText_HomeScreen.text = "High Score : " + PlayerPrefs.GetInt ("high_scoreKey");
	}

	void Update()
	{
	
	}

	public void ThemeChange()
	{
		// The integer Random.Range excludes its maximum, so values run 0 to 29. That means 0 to 10
		// (11 of 30) gives day, 11 to 20 (10 of 30) gives night, and 21 to 29 (9 of 30) gives rain.
		int ramdomNo = Random.Range (0, 30);

		// Day and night also switch rainMusicLooper off, which undoes an earlier rain theme.
		if (ramdomNo <= 10) 
		{
			DayThemeActive ();

			rainMusicLooper.gameObject.SetActive (false);
		} 
		else if (ramdomNo <= 20) 
		{
			NightThemeActive ();

			rainMusicLooper.gameObject.SetActive (false);
		} 
		else if (ramdomNo < 30) 
		{
			// Reached for every value from 21 to 29, because the integer Random.Range never
			// returns 30.
			RainThemeActive ();

			rainMusicLooper.gameObject.SetActive (true);
		} 
	}

	void DayThemeActive()
	{		
		nightmoonBg.SetActive (false);

		// Index 3 is shared by fixPillar and the pooled pillars below, so both always show the
		// same pillar sprite.
		fixPillar.GetComponent<SpriteRenderer> ().sprite = daySprite [3];

		Active_Cloudappearence ();

		// Each pooled object must carry a SpriteRenderer, or GetComponent returns null and the
		// sprite assignment throws.
		for (int i = 0; i < CloudManagement._instance_CloudMangement.cloudList.Count; i++) 
		{
			CloudManagement._instance_CloudMangement.cloudList [i].GetComponent<SpriteRenderer> ().sprite = daySprite [4];
		}

		for (int i = 0; i < Building_Management._instance_building_management.buildingList.Count; i++) 
		{
			Building_Management._instance_building_management.buildingList [i].GetComponent<SpriteRenderer> ().sprite = daySprite [2];
		}

		for (int i = 0; i < Sky_mangement._instance_sky_management.skyList.Count; i++) 
		{
			Sky_mangement._instance_sky_management.skyList [i].GetComponent<SpriteRenderer> ().sprite = daySprite [0];
		}

		for (int i = 0; i < Bg_platform_management._instance_Bg_platform_management.platformList.Count; i++) 
		{
			Bg_platform_management._instance_Bg_platform_management.platformList [i].GetComponent<SpriteRenderer> ().sprite = daySprite [1];
		}

		//theme color change

		for (int i = 0; i < Pillar_mangement._instance_PillarMangement.pillarList.Count; i++) 
		{			
			Pillar_mangement._instance_PillarMangement.pillarList [i].GetComponent<SpriteRenderer> ().sprite = daySprite [3];
		}
			
	}

	void NightThemeActive()
	{		
		nightmoonBg.SetActive (true);

		fixPillar.GetComponent<SpriteRenderer> ().sprite = nightSprite [3];

		Active_Cloudappearence ();

		for (int i = 0; i < CloudManagement._instance_CloudMangement.cloudList.Count; i++) 
		{
			CloudManagement._instance_CloudMangement.cloudList [i].GetComponent<SpriteRenderer> ().sprite = nightSprite [4];
		}

		for (int i = 0; i < Building_Management._instance_building_management.buildingList.Count; i++) 
		{
			Building_Management._instance_building_management.buildingList [i].GetComponent<SpriteRenderer> ().sprite = nightSprite [2];
		}

		for (int i = 0; i < Sky_mangement._instance_sky_management.skyList.Count; i++) 
		{
			Sky_mangement._instance_sky_management.skyList [i].GetComponent<SpriteRenderer> ().sprite = nightSprite [0];
		}

		for (int i = 0; i < Bg_platform_management._instance_Bg_platform_management.platformList.Count; i++) 
		{
			Bg_platform_management._instance_Bg_platform_management.platformList [i].GetComponent<SpriteRenderer> ().sprite = nightSprite [1];
		}

		//theme color change

		for (int i = 0; i < Pillar_mangement._instance_PillarMangement.pillarList.Count; i++) 
		{			
			Pillar_mangement._instance_PillarMangement.pillarList [i].GetComponent<SpriteRenderer> ().sprite = nightSprite [3];
		}
	}



	void RainThemeActive()
	{		
		nightmoonBg.SetActive (false);

		fixPillar.GetComponent<SpriteRenderer> ().sprite = rainySprite [3];

		// Rain hides the regular clouds and shows the rain particles and rainy cloud parent
		// instead; Active_Cloudappearence reverses this for day and night.
		Deactive_Cloudappearence ();

		for (int i = 0; i < CloudManagement._instance_CloudMangement.cloudList.Count; i++) 
		{
			CloudManagement._instance_CloudMangement.cloudList [i].GetComponent<SpriteRenderer> ().sprite = rainySprite [4];
		}

		for (int i = 0; i < Building_Management._instance_building_management.buildingList.Count; i++) 
		{
			Building_Management._instance_building_management.buildingList [i].GetComponent<SpriteRenderer> ().sprite = rainySprite [2];
		}

		for (int i = 0; i < Sky_mangement._instance_sky_management.skyList.Count; i++) 
		{
			Sky_mangement._instance_sky_management.skyList [i].GetComponent<SpriteRenderer> ().sprite = rainySprite [0];
		}

		for (int i = 0; i < Bg_platform_management._instance_Bg_platform_management.platformList.Count; i++) 
		{
			Bg_platform_management._instance_Bg_platform_management.platformList [i].GetComponent<SpriteRenderer> ().sprite = rainySprite [1];
		}

		//theme color change

		for (int i = 0; i < Pillar_mangement._instance_PillarMangement.pillarList.Count; i++) 
		{			
			Pillar_mangement._instance_PillarMangement.pillarList [i].GetComponent<SpriteRenderer> ().sprite = rainySprite [3];
		}

	}


	void Active_Cloudappearence()
	{
		// Switches on every cloud in cloudList, whether placed or still queued in CloudManagement.
		rainingPrefabParticle.gameObject.SetActive (false);

		rainyCloudparent.gameObject.SetActive (false);

		for (int i = 0; i < CloudManagement._instance_CloudMangement.cloudList.Count; i++) 
		{			
			CloudManagement._instance_CloudMangement.cloudList [i].gameObject.SetActive (true);
		}
	}

	void Deactive_Cloudappearence()
	{
		rainyCloudparent.gameObject.SetActive (true);

		rainingPrefabParticle.gameObject.SetActive (true);

		for (int i = 0; i < CloudManagement._instance_CloudMangement.cloudList.Count; i++) 
		{
			CloudManagement._instance_CloudMangement.cloudList [i].gameObject.SetActive (false);
		}
	}
}
