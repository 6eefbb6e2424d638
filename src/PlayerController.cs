using UnityEngine;

/// <summary>
/// During a run a press starts the hold and the release leaps, further the longer the hold.
/// Coming down on a pooled pillar scores; falling below the pillars ends the run.
/// </summary>
public class PlayerController : MonoBehaviour {

	public Animator playerAnimator;

	public Vector3 myinitialPos;

	// Force added on release for each second of the hold.
	public Vector2 leapForce = new Vector2 (270, 500);

	float holdStartTime;

	Rigidbody2D playerBody;

	void Start () {
		myinitialPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		playerBody = GetComponent<Rigidbody2D> ();
	}

	void Update () {
		GameManger gm = GameManger._instance_Gamemanger;

		if (!gm.isGameStart)
			return;

		if (Input.GetMouseButtonDown (0)) 
		{
			holdStartTime = Time.time;
			playerAnimator.SetBool ("isMouseDown", true);
			playerAnimator.SetBool ("isLanding", false);
		}

		if (Input.GetMouseButtonUp (0) && playerAnimator.GetBool ("isMouseDown")) 
		{
			playerAnimator.SetBool ("isMouseDown", false);
			playerAnimator.SetBool ("isMouseUp", true);
			playerBody.AddForce (leapForce * (Time.time - holdStartTime));
		}

		// Below the lowest pillar the run is over: a new best is saved and the game-over panel shows.
		if (transform.position.y < Pillar_mangement._instance_PillarMangement.minY) 
		{
			gm.isGameStart = false;
			playerBody.isKinematic = true;

			if (gm.score > gm.highScore) 
			{
				gm.highScore = gm.score;
				PlayerPrefs.SetInt ("high_scoreKey", gm.highScore);
			}

			gm.hudScreenPanel.SetActive (false);
			gm.gameoverScreenPanel.SetActive (true);
		}
	}

	void OnCollisionEnter2D (Collision2D other)
	{
		// Only the pooled pillars score, not the fix pillar.
		if (Pillar_mangement._instance_PillarMangement.pillarList.Contains (other.gameObject)) 
		{
			playerAnimator.SetBool ("isMouseUp", false);
			playerAnimator.SetBool ("isLanding", true);
			GameManger._instance_Gamemanger.score++;
			GameManger._instance_Gamemanger.scoreText.text = string.Empty + GameManger._instance_Gamemanger.score;
		}
	}

	public void Reset_PlayerPosition()
	{
		transform.position = myinitialPos;

		playerBody.velocity = Vector2.zero;
	}
}
