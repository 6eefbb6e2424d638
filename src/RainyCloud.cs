using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Pools the rain theme's clouds as Sky_mangement pools the sky, edge to edge along x, each
/// tile a child of myparent_rainyCloud.
/// </summary>
public class RainyCloud : MonoBehaviour {
	
	public static RainyCloud _instance_rainyCloud_management;

	public GameObject rainyCloudPrefab;

	public Transform startPosition;

	public Transform myparent_rainyCloud;

	public Queue<GameObject>rainyCloudQueue=new Queue<GameObject>();

	public float lastX_rainyCloudPos;

	float rainyCloud_width;

	public List<GameObject>rainyCloudList=new List<GameObject>();

	public int noOfRainyCloudToPool=10;

	public Vector3 initialPos;  

	void Awake () 
	{
		initialPos = new Vector3 (startPosition.position.x,startPosition.position.y,startPosition.position.z);

		if (_instance_rainyCloud_management && _instance_rainyCloud_management != this) 
		{
			Destroy (this);
			return;
		} 
		else
			_instance_rainyCloud_management = this;

		rainyCloud_width= rainyCloudPrefab.GetComponent<Renderer> ().bounds.size.x;
		Instantiate_RainyCloudQueue ();
	}

	void Start(){
		Placement_FirstScreen ();
	}
		
	void Instantiate_RainyCloudQueue()
	{
		for (int i = 0; i < noOfRainyCloudToPool; i++) 
		{
			GameObject temp = Instantiate (rainyCloudPrefab, rainyCloudPrefab.transform.position, Quaternion.identity);	

			temp.transform.parent = myparent_rainyCloud;

			rainyCloudQueue.Enqueue (temp);

			rainyCloudList.Add (temp);

			temp.SetActive (false);
		}
	}

	void Placement_FirstScreen()
	{
		lastX_rainyCloudPos = initialPos.x;

		for (int i = 0; i < noOfRainyCloudToPool; i++) 
		{
			GameObject temp = PopRainyCloud_Queue ();
			temp.transform.position = new Vector3 (i == 0 ? lastX_rainyCloudPos : lastX_rainyCloudPos+rainyCloud_width,
				rainyCloudPrefab.transform.position.y, rainyCloudPrefab.transform.position.z);
			lastX_rainyCloudPos = temp.transform.position.x;
		}
	}

	GameObject PopRainyCloud_Queue()
	{
		GameObject temp=rainyCloudQueue.Dequeue ();

		temp.gameObject.SetActive (true);

		return temp;
	}

	public void PushRainyCloud_Queue(GameObject g)
	{
		rainyCloudQueue.Enqueue (g);

		g.SetActive (false);

	}

	public void Reset_AllRainyCloudOnRetry()
	{
		rainyCloudQueue.Clear ();

		foreach (GameObject g in rainyCloudList) 
		{
			PushRainyCloud_Queue (g);
		}

		Placement_FirstScreen ();
	}

}
