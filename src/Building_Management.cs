/*
 * Pools building objects built from one prefab and lays them out in a row at runtime. Awake
 * creates noOfBuildingToPool hidden copies and records each one in both a queue and a list, and
 * Start lays all of them out. After that, Build_pooling appends whichever building has been pushed
 * back onto the queue. Placement steps right by the prefab's renderer width from
 * lastX_buildingPos, so the row stays contiguous. The static field keeps the first instance, and
 * any later copy destroys its own component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Building_Management : MonoBehaviour {
	
	public static Building_Management _instance_building_management;

	public GameObject buildingPrefab;

	public Transform startPosition;

	public Queue<GameObject>buildingQueue=new Queue<GameObject>();

	public float lastX_buildingPos;

	float building_width;

	public List<GameObject>buildingList=new List<GameObject>();

	public int noOfBuildingToPool=10;

	public Vector3 initialPos;  
	// Use this for initialization
	void Awake () 
	{
		// Copied here so that Reset_AllBuildingOnRetry always restarts the row from the position
		// seen at Awake.
		initialPos = new Vector3 (startPosition.position.x,startPosition.position.y,startPosition.position.z);

		if (_instance_building_management && _instance_building_management != this) 
		{
			Destroy (this);
			return;
		} 
		else
			_instance_building_management = this;

		building_width= buildingPrefab.GetComponent<Renderer> ().bounds.size.x;
		Instantiate_BuildingQueue ();
	}

	void Instantiate_BuildingQueue()
	{
		for (int i = 0; i < noOfBuildingToPool; i++) 
		{
			GameObject temp = Instantiate (buildingPrefab, buildingPrefab.transform.position, Quaternion.identity);	

			buildingQueue.Enqueue (temp);

			buildingList.Add (temp);

			temp.SetActive (false);
		}
	}

	void Start(){
		Placement_FirstScreen ();
	}

	void Placement_FirstScreen()
	{
		lastX_buildingPos = initialPos.x;

		// Only the first building sits at initialPos.x; each later one adds building_width. With a
		// width of 3, the first three buildings land at x, x+3 and x+6.
		for (int i = 0; i < noOfBuildingToPool; i++) 
		{
			if (i == 0) 
			{
				GameObject temp = PopBuilding_Queue ();
				temp.transform.position = new Vector3 (lastX_buildingPos,
					buildingPrefab.transform.position.y, buildingPrefab.transform.position.z);
				lastX_buildingPos = temp.transform.position.x;
			} 
			else 
			{
				GameObject temp = PopBuilding_Queue ();
				temp.transform.position = new Vector3 (lastX_buildingPos+building_width,
					buildingPrefab.transform.position.y, buildingPrefab.transform.position.z);
				lastX_buildingPos = temp.transform.position.x;
			}
		}
	}

	public void Build_pooling()
	{
		// The queue is empty until PushBuilding_Queue returns a building, and this guard avoids an
		// exception from Dequeue on an empty queue.
		if (buildingQueue.Count > 0) 
		{
			GameObject temp = PopBuilding_Queue();

			temp.transform.position = new Vector3 (lastX_buildingPos+building_width,
				buildingPrefab.transform.position.y, buildingPrefab.transform.position.z);

			lastX_buildingPos = temp.transform.position.x;
		}
	}

	GameObject PopBuilding_Queue()
	{
		GameObject temp=buildingQueue.Dequeue ();

		temp.gameObject.SetActive (true);

		return temp;
	}

	public void PushBuilding_Queue(GameObject g)
	{
		buildingQueue.Enqueue (g);

		g.SetActive (false);

	}

	public void Reset_AllBuildingOnRetry()
	{
		// Rebuilding the queue from buildingList hides every building and restores the list order
		// before the row is placed again.
		buildingQueue.Clear ();

		foreach (GameObject g in buildingList) 
		{
			PushBuilding_Queue (g);
		}

		Placement_FirstScreen ();


	}


}
