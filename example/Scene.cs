// The host's part: level 0 built in code, as Unity would load the game's scene, with blank
// placeholder art and every field that the scripts read wired.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	public static void Load ()
	{
		if (Host.levels.Count == 0)
			Host.levels.Add (Build);
		Application.LoadLevel (0);
		Host.Step ();
	}

	static GameObject Make (string name, float x, float y, bool active = true)
	{
		var g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		g.SetActive (active);
		return g;
	}

	// An inactive prefab whose renderer's bounds give its size.
	static GameObject Tile (string name, Sprite sprite, float width, float height, float y)
	{
		var g = Make (name, 0, y, false);
		var r = g.AddComponent<SpriteRenderer> ();
		r.sprite = sprite;
		r.bounds.size = new Vector3 (width, height, 0);
		return g;
	}

	static List<Sprite> Sprites (string theme)
	{
		return Enumerable.Range (0, 5).Select (i => new Sprite { name = theme + i }).ToList ();
	}

	public static void Build ()
	{
		var day = Sprites ("day");
		var camera = Make ("Main Camera", 2, 0);
		var skyParent = Make ("Sky parent", 0, 0);
		skyParent.transform.parent = camera.transform;
		skyParent.transform.localPosition = new Vector3 (0, -1, 10);

		var fixPillar = Tile ("Fix pillar", day [3], 1, 2, -2);
		fixPillar.SetActive (true);
		fixPillar.AddComponent<BoxCollider2D> ().size = new Vector2 (1, 2);
		var player = Make ("Player", 0, -0.75f);
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<BoxCollider2D> ().size = new Vector2 (0.5f, 0.5f);
		var playerController = player.AddComponent<PlayerController> ();
		playerController.playerAnimator = player.AddComponent<Animator> ();
		var gameCamera = camera.AddComponent<GameCamera> ();
		gameCamera.target = player.transform;
		camera.AddComponent<LeaderBoard_GooglePlay> ();

		var home = Make ("home", 0, 0);
		var hud = Make ("hud", 0, 0, false);
		var prompt = Make ("Touch prompt", 0, 0);
		prompt.transform.parent = hud.transform;
		var gameover = Make ("gameover", 0, 0, false);
		var panel = gameover.AddComponent<GameOverPanel> ();
		panel.currentScoreText = gameover.AddComponent<Text> ();
		panel.highScoreText = gameover.AddComponent<Text> ();

		var start = Make ("Scenery start", -6, 0).transform;
		var manager = Make ("Game manager", 0, 0);
		var gm = manager.AddComponent<GameManger> ();
		gm.mainCamera = camera;
		gm._playerController = playerController;
		gm._gameCamera = gameCamera;
		gm.homeScreenPanel = home;
		gm.hudScreenPanel = hud;
		gm.gameoverScreenPanel = gameover;
		gm.touchholdandthenrelease = prompt;
		gm.scoreText = hud.AddComponent<Text> ();
		gm.scoreText.text = "0";
		gm.nightmoonBg = Make ("Night moon", 0, 3, false);
		gm.rainingPrefabParticle = Make ("Rain particles", 0, 3, false);
		gm.fixPillar = fixPillar;
		gm.daySprite = day;
		gm.nightSprite = Sprites ("night");
		gm.rainySprite = Sprites ("rain");
		gm.rainyCloudparent = Make ("Rainy clouds", 0, 0, false);
		gm.highScoreText_HomeScreen = home.AddComponent<Text> ();
		gm.fbCustomScript = manager.AddComponent<FB_Custom> ();
		gm.fbCustomScript.nointernetExt = Make ("No internet", 0, 0, false);
		gm.rainMusicLooper = Make ("Rain music", 0, 0, false);
		gm.googleMobileAdsScript = manager.AddComponent<GoogleMobileAds_Custom> ();
		manager.AddComponent<GUIControl> ()._gameManagerObject = gm;
		var sfx = manager.AddComponent<SfxManager> ();
		sfx.soundSource = manager.AddComponent<AudioSource> ();
		sfx.musicSource = manager.AddComponent<AudioSource> ();

		var pillars = manager.AddComponent<Pillar_mangement> ();
		pillars.enabled = false;
		pillars.pillarPrefab = Tile ("Pillar", day [3], 1, 2, 0);
		pillars.pillarPrefab.AddComponent<BoxCollider2D> ().size = new Vector2 (1, 2);
		pillars.startPosition = fixPillar.transform;
		pillars.minX = 2.5f; pillars.maxX = 3;
		pillars.minY = -2.2f; pillars.maxY = -1.8f;
		var platforms = manager.AddComponent<Bg_platform_management> ();
		platforms.platformBasePrefab = Tile ("Platform", day [1], 4, 1, -4);
		platforms.startPosition = start;
		var buildings = manager.AddComponent<Building_Management> ();
		buildings.buildingPrefab = Tile ("Building", day [2], 6, 3, -3);
		buildings.startPosition = start;
		var sky = manager.AddComponent<Sky_mangement> ();
		sky.skyPrefab = Tile ("Sky", day [0], 10, 8, -1);
		sky.startPosition = start;
		sky.myparent_sky = skyParent.transform;
		var rainyClouds = manager.AddComponent<RainyCloud> ();
		rainyClouds.rainyCloudPrefab = Tile ("Rainy cloud", gm.rainySprite [4], 5, 2, 3);
		rainyClouds.startPosition = start;
		rainyClouds.myparent_rainyCloud = gm.rainyCloudparent.transform;
		var clouds = manager.AddComponent<CloudManagement> ();
		clouds.cloudPrefab = Tile ("Cloud", day [4], 2, 1, 3);
		clouds.cloudPrefab.AddComponent<Rigidbody2D> ().gravityScale = 0;
		clouds.cloudPrefab.AddComponent<Cloud_SelfMovement> ();
		clouds.startPosition = start;
		clouds.minX = 2; clouds.maxX = 4;
		clouds.minY = 2; clouds.maxY = 4;
	}

	// One line: the panels shown, prompt, score, texts, theme, moon and rain, player and camera x, pause, mutes.
	public static string Status ()
	{
		var gm = GameManger._instance_Gamemanger;
		var shown = new[] { gm.homeScreenPanel, gm.hudScreenPanel, gm.gameoverScreenPanel }.Where (p => p.activeSelf).Select (p => p.name);
		return string.Format (CultureInfo.InvariantCulture,
			"panels={0} prompt={1} score={2} scoreText={3} highScoreText=\"{4}\" best={13} theme={5} moon={6} rain={7} player={8:0.00} camera={9:0.00} paused={10} soundMuted={11} musicMuted={12}",
			string.Join (",", shown), gm.touchholdandthenrelease.activeSelf, gm.score, gm.scoreText.text, gm.highScoreText_HomeScreen.text,
			Sky_mangement._instance_sky_management.skyList [0].GetComponent<SpriteRenderer> ().sprite.name, gm.nightmoonBg.activeSelf,
			gm.rainyCloudparent.activeSelf, gm._playerController.transform.position.x, gm.mainCamera.transform.position.x,
			Time.timeScale == 0, SfxManager._instance_SfxManager.soundSource.mute, SfxManager._instance_SfxManager.musicSource.mute,
			gm.gameoverScreenPanel.GetComponent<GameOverPanel> ().highScoreText.text);
	}
}
