/*
 * Pushes the object left with a single force of 15 every time it is enabled, overriding the
 * inspector value of speed.
 */
using UnityEngine;

public class Cloud_SelfMovement : MonoBehaviour {


	public float speed = 0.5f;
	void OnEnable()
	{
		speed = 15;
		GetComponent<Rigidbody2D> ().AddForce (-Vector2.right * speed);
	}
}
