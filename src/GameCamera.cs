/*
 * Makes the camera follow its target's x plus 2 during LateUpdate. It moves at most trackSpeed
 * times deltaTime per frame, keeps y and z, and can snap back to its Start position.
 */
using UnityEngine;

public class GameCamera : MonoBehaviour {

	public Transform target;
	public Vector3 myinitialPos;
	public float trackSpeed = 10;


	void Start () {
		myinitialPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
	}

	void LateUpdate () {

		if ( target ) 
		{
			var info = transform.position;

			info.x = target.position.x+2;

			transform.position = Vector3.MoveTowards (transform.position, info, trackSpeed * Time.deltaTime);
		}
	}

	public void Reset_CameraPos()
	{
		transform.position = myinitialPos;
	}
}
