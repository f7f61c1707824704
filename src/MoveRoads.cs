/*
 * Scrolls three road segments cloned from prefab. Start lays them end to end along z. Update moves
 * all of them toward negative z, and once the front one passes -15 it is replaced by a new clone
 * placed behind the last.
 */
using UnityEngine;
using System.Collections.Generic;

public class MoveRoads : MonoBehaviour {
	
	public Transform prefab;
	
	private LinkedList<Transform> roads = new LinkedList<Transform>();
	private int numberOfRoads = 3;
	private float posY;
	
	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < numberOfRoads; i++) {
			Transform road = Instantiate(prefab) as Transform;
			// localScale.z is used as the segment length. With a scale of 10, the segments start
			// at z 0, 10 and 20.
			road.Translate(0, posY, i * road.localScale.z);
			roads.AddLast(road);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		Transform firstRoad = roads.First.Value;
		Transform lastRoad = roads.Last.Value;
		
		if (firstRoad.localPosition.z < -15){
			roads.Remove(firstRoad);
			Destroy(firstRoad.gameObject);
			Transform newRoad = Instantiate(
				prefab,
				new Vector3(0, posY, (lastRoad.localPosition.z + lastRoad.localScale.z)),
				Quaternion.identity) as Transform;					
			roads.AddLast(newRoad);
	  }
		
		foreach (Transform t in roads){
			// Moves every segment at 8 units per second regardless of frame rate.
			t.Translate(0, 0, -8 * Time.deltaTime);
		}
	}
}
