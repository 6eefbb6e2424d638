/*
 * Keeps a fixed pool of background platform objects. The pool is built once in Awake from one
 * prefab and laid out in a row in Start. Objects circulate through a queue: popping one shows it,
 * and pushing one hides it and returns it. A list holds every pooled object so that resets and
 * theme sprite swaps can reach all of them. Each placement puts the next platform one prefab width
 * to the right of lastX_PlatformBasePos and then advances that value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Bg_platform_management : MonoBehaviour {
	
	public static Bg_platform_management _instance_Bg_platform_management;

	public GameObject platformBasePrefab;

	public Transform startPosition;

	public Queue<GameObject>platformBaseQueue=new Queue<GameObject>();

	public float lastX_PlatformBasePos;

	float platformbase_width;

	public List<GameObject>platformList=new List<GameObject>();

	public int noOfBgPlatform=10;

	public Vector3 initialPos;  
	// Use this for initialization
	void Awake () 
	{
		// Captured before the duplicate check, so every reset lays out from this x even if
		// startPosition moves later.
		initialPos = new Vector3 (startPosition.position.x,startPosition.position.y,startPosition.position.z);

		if (_instance_Bg_platform_management && _instance_Bg_platform_management != this) 
		{
			Destroy (this);
			return;
		} 
		else
			_instance_Bg_platform_management = this;

		// The width comes from the prefab's renderer bounds, so the copies sit edge to edge only
		// while they match the prefab's size.
		platformbase_width= platformBasePrefab.GetComponent<Renderer> ().bounds.size.x;
		Instantiate_PlatformBaseQueue ();
	}

	void Start(){
		Placement_FirstScreen ();
	}
		
	void Instantiate_PlatformBaseQueue()
	{
		for (int i = 0; i < noOfBgPlatform; i++) 
		{
			GameObject temp = Instantiate (platformBasePrefab, platformBasePrefab.transform.position, Quaternion.identity);	

			platformBaseQueue.Enqueue (temp);

			platformList.Add (temp);

			temp.SetActive (false);
		}
	}

	void Placement_FirstScreen()
	{
		lastX_PlatformBasePos = initialPos.x;

		// For example, with initialPos.x 0, a width of 4 and 10 platforms, the x values run 0, 4,
		// 8 and on up to 36, leaving lastX_PlatformBasePos at 36.
		for (int i = 0; i < noOfBgPlatform; i++) 
		{
			if (i == 0) 
			{
				GameObject temp = PopPlatformBase_Queue ();
				temp.transform.position = new Vector3 (lastX_PlatformBasePos,
					platformBasePrefab.transform.position.y, platformBasePrefab.transform.position.z);
				lastX_PlatformBasePos = temp.transform.position.x;
			} 
			else 
			{
				GameObject temp = PopPlatformBase_Queue ();
				temp.transform.position = new Vector3 (lastX_PlatformBasePos+platformbase_width,
					platformBasePrefab.transform.position.y, platformBasePrefab.transform.position.z);
				lastX_PlatformBasePos = temp.transform.position.x;
			}
		}
	}

	public void PlatformBase_pooling()
	{
		// The first layout dequeues every object, so this places something only after
		// PushPlatformBase_Queue has returned one; Dequeue on an empty queue would throw.
		if (platformBaseQueue.Count > 0) 
		{
			GameObject temp = PopPlatformBase_Queue();
			temp.transform.position = new Vector3 (lastX_PlatformBasePos+platformbase_width,
				platformBasePrefab.transform.position.y, platformBasePrefab.transform.position.z);
			lastX_PlatformBasePos = temp.transform.position.x;
		}
	}

	GameObject PopPlatformBase_Queue()
	{
		GameObject temp=platformBaseQueue.Dequeue ();

		temp.gameObject.SetActive (true);

		return temp;
	}

	public void PushPlatformBase_Queue(GameObject g)
	{
		platformBaseQueue.Enqueue (g);

		g.SetActive (false);

	}

	public void Reset_AllPlatformOnRetry()
	{
		// Clearing first keeps each object in the queue exactly once, because the loop below
		// re-adds all of them.
		platformBaseQueue.Clear ();

		foreach (GameObject g in platformList) 
		{
			PushPlatformBase_Queue (g);
		}

		Placement_FirstScreen ();


	}

}
