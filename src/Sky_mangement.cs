/*
 * Lays a fixed pool of sky tiles edge to edge to the right of a start x, and lays them again on
 * retry. Awake records the start position, keeps one instance and measures the tile width. It then
 * creates the pool inactive under myparent_sky. Start pops every tile and places it.
 * Reset_AllSkyOnRetry pushes every tile back inactive and places them again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Pools sky tiles the way Bg_platform_management pools platforms, edge to edge along x, each tile
/// a child of myparent_sky.
/// </summary>
public class Sky_mangement : MonoBehaviour {
	
	public static Sky_mangement _instance_sky_management;

	public GameObject skyPrefab;

	public Transform startPosition;

	public Transform myparent_sky;

	public Queue<GameObject>skyQueue=new Queue<GameObject>();

	public float lastX_SkyPos;

	float sky_width;

	public List<GameObject>skyList=new List<GameObject>();

	public int noOfSkyToPool=10;

	public Vector3 initialPos;  

	void Awake () 
	{
		initialPos = new Vector3 (startPosition.position.x,startPosition.position.y,startPosition.position.z);

		if (_instance_sky_management && _instance_sky_management != this) 
		{
			Destroy (this);
			return;
		} 
		else
			_instance_sky_management = this;

		// The width comes from the prefab's renderer bounds, so tiles meet edge to edge only while
		// each tile keeps the prefab's size.
		sky_width= skyPrefab.GetComponent<Renderer> ().bounds.size.x;
		Instantiate_SkyQueue ();
	}

	void Start(){
		Placement_FirstScreen ();
	}
		
	void Instantiate_SkyQueue()
	{
		for (int i = 0; i < noOfSkyToPool; i++) 
		{
			GameObject temp = Instantiate (skyPrefab, skyPrefab.transform.position, Quaternion.identity);	

			temp.transform.parent = myparent_sky;

			skyQueue.Enqueue (temp);

			skyList.Add (temp);

			temp.SetActive (false);
		}
	}

	void Placement_FirstScreen()
	{
		// The first tile sits on the start x, each later one a width to the right of the last.
		lastX_SkyPos = initialPos.x;

		for (int i = 0; i < noOfSkyToPool; i++) 
		{
			GameObject temp = PopSky_Queue ();
			// With a start x of 0 and a width of 4, the tiles land at 0, 4, 8 and so on.
			temp.transform.position = new Vector3 (i == 0 ? lastX_SkyPos : lastX_SkyPos+sky_width,
				skyPrefab.transform.position.y, skyPrefab.transform.position.z);
			lastX_SkyPos = temp.transform.position.x;
		}
	}

	GameObject PopSky_Queue()
	{
		GameObject temp=skyQueue.Dequeue ();

		temp.gameObject.SetActive (true);

		return temp;
	}

	public void PushSky_Queue(GameObject g)
	{
		skyQueue.Enqueue (g);

		g.SetActive (false);

	}

	public void Reset_AllSkyOnRetry()
	{
		// Clearing first stops tiles that are still queued from being enqueued twice when the loop
		// pushes every tile.
		skyQueue.Clear ();

		foreach (GameObject g in skyList) 
		{
			PushSky_Queue (g);
		}

		Placement_FirstScreen ();
	}

}
