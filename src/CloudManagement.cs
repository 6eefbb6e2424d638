/*
 * Pools cloud objects and scatters them rightward with random spacing and height. Awake fills a
 * queue and a list with hidden copies, and Start places all of them. Cloud_pooling then reuses
 * whichever cloud has been pushed back. Unlike the platform and building pools, this pool reads
 * startPosition live on every layout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class CloudManagement : MonoBehaviour {

	public static CloudManagement _instance_CloudMangement;

	public GameObject cloudPrefab;

	public Queue<GameObject>cloudQueue=new Queue<GameObject>();

	public int noOfCloudTopool=10;

	public Transform startPosition;

	public List<GameObject>cloudList=new List<GameObject>();

	public float minX, maxX;

	public float minY, maxY;

	float lastX_Cloudpos;

	void Awake () 
	{
		if (_instance_CloudMangement && _instance_CloudMangement != this) 
		{
			Destroy (this);
			return;
		} 
		else
			_instance_CloudMangement = this;
		
		Instantiate_CloudQueue ();
	}

	void Start(){
		Placement_FirstScreen ();
	}

	void Instantiate_CloudQueue()
	{
		for (int i = 0; i < noOfCloudTopool; i++) 
		{
			GameObject temp = Instantiate (cloudPrefab, cloudPrefab.transform.position, Quaternion.identity);	

			cloudQueue.Enqueue (temp);

			cloudList.Add (temp);

			temp.SetActive (false);
		}
	}

	public void Placement_FirstScreen()
	{
		lastX_Cloudpos = startPosition.position.x;

		for (int i = 0; i < noOfCloudTopool; i++) 
		{
			GameObject temp = PopCloud_Queue ();
			// The float Random.Range includes both ends. With lastX_Cloudpos at 0, minX 2 and maxX
			// 5, the next cloud lands between x 2 and 5, and the one after it is measured from
			// there.
			temp.transform.position = new Vector3 (lastX_Cloudpos+Random.Range(minX,maxX),
				Random.Range(minY,maxY), startPosition.position.z);

			lastX_Cloudpos = temp.transform.position.x;
		}
	}

	public void Cloud_pooling()
	{
		if (cloudQueue.Count > 0) 
		{
			GameObject temp = PopCloud_Queue();

			temp.transform.position = new Vector3 (lastX_Cloudpos+Random.Range(minX,maxX),
				Random.Range(minY,maxY), startPosition.position.z);

			lastX_Cloudpos = temp.transform.position.x;
		}
	}

	GameObject PopCloud_Queue()
	{
		GameObject temp=cloudQueue.Dequeue ();

		temp.gameObject.SetActive (true);

		return temp;
	}

	public void PushCloud_Queue(GameObject g)
	{
		cloudQueue.Enqueue (g);

		g.SetActive (false);

	}

	public void Reset_AllCloudOnRetry()
	{
		// Clearing before re-pushing stops clouds that were still queued from being queued twice.
		cloudQueue.Clear ();

		foreach (GameObject g in cloudList) {

			PushCloud_Queue (g);
		}

		Placement_FirstScreen ();
	}

}
