using UnityEngine;

/// <summary>
/// The player. Reset_PlayerPosition puts it back where it stood at Start, at rest.
/// </summary>
public class PlayerController : MonoBehaviour {

	public Animator playerAnimator;

	public Vector3 myinitialPos;

	void Start () {
		myinitialPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
	}

	public void Reset_PlayerPosition()
	{
		transform.position = myinitialPos;

		GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
	}
}
