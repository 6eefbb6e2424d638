using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Pools pillars placed at random gaps and heights to the right of the start position, as
/// CloudManagement pools clouds. It starts disabled: Play enables it and its Start lays them.
/// </summary>
public class Pillar_mangement : MonoBehaviour {

	public static Pillar_mangement _instance_PillarMangement;

	public GameObject pillarPrefab;

	public Queue<GameObject>pillarQueue=new Queue<GameObject>();

	public int noOfPillarTopool=10;

	public Transform startPosition;

	public List<GameObject>pillarList=new List<GameObject>();

	public float minX, maxX;

	public float minY, maxY;

	float lastX_Pillarpos;

	void Awake () 
	{
		// Awake runs though the component is disabled, so the pool is there before Play.
		if (_instance_PillarMangement && _instance_PillarMangement != this) 
		{
			Destroy (this);
			return;
		} 
		else
			_instance_PillarMangement = this;
		
		Instantiate_PillarQueue ();
	}

	void Start(){
		Placement_FirstScreen ();
	}

	void Instantiate_PillarQueue()
	{
		for (int i = 0; i < noOfPillarTopool; i++) 
		{
			GameObject temp = Instantiate (pillarPrefab, pillarPrefab.transform.position, Quaternion.identity);	

			pillarQueue.Enqueue (temp);

			pillarList.Add (temp);

			temp.SetActive (false);
		}
	}

	void Placement_FirstScreen()
	{
		lastX_Pillarpos = startPosition.position.x;

		for (int i = 0; i < noOfPillarTopool; i++) 
		{
			GameObject temp = PopPillar_Queue ();

			temp.transform.position = new Vector3 (lastX_Pillarpos+Random.Range(minX,maxX),
				Random.Range(minY,maxY), startPosition.position.z);

			lastX_Pillarpos = temp.transform.position.x;
		}
	}

	GameObject PopPillar_Queue()
	{
		GameObject temp=pillarQueue.Dequeue ();

		temp.gameObject.SetActive (true);

		return temp;
	}

	public void PushPillar_Queue(GameObject g)
	{
		pillarQueue.Enqueue (g);

		g.SetActive (false);

	}

	public void Reset_AllPillarOnRetry()
	{
		pillarQueue.Clear ();

		foreach (GameObject g in pillarList) {

			PushPillar_Queue (g);
		}

		Placement_FirstScreen ();
	}

}
