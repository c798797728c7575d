/*
 * Keeps one car from a fixed set active at a time and moves it to the spawner nearest the player.
 */
using UnityEngine;
using System.Collections.Generic;

public class Cars_container : MonoBehaviour {
	//editor
	public Transform Player;
	//_______
	private Transform current_spawner;
	public List<GameObject> spawners = new List<GameObject>();
	public List<GameObject> cars = new List<GameObject>();

	void Start () {
		disable_all();
	}
	/// <summary>
	/// num is 1-based, so num 1 spawns cars[0]; a dist of 0 means no spawner has been chosen yet.
	/// </summary>
	public void spawn_car(int num){
		int index = num-1;
		float dist = 0;
		foreach(GameObject spawner in spawners){
			float spawner_dist = Vector3.Distance(Player.position,spawner.transform.position);
			if(spawner_dist < dist || dist == 0){
				dist = spawner_dist;
				current_spawner = spawner.transform;
			}
		}
		// Every car is hidden first so only the requested one stays active.
		disable_all();
		cars[index].SetActive(true);
		cars[index].transform.position = current_spawner.position;
	}
	public void disable_all(){
		for(int i = 0; i < cars.Count;i++){
			cars[i].SetActive(false);
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
