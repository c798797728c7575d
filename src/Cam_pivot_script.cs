/*
 * Picks the follow target for a SmoothFollow camera from a list of candidate points: the player
 * first, plus at most one extra point such as a car's camera point. It stores the chosen point's
 * cam_setup framing values in PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

public class Cam_pivot_script : MonoBehaviour {
	//editor
	public GameObject Player;
	//__________________
	public UnityStandardAssets.Utility.SmoothFollow SF;
	public List<GameObject> camera_points = new List<GameObject>();

	void Start () {
		 
		camera_points.Add(Player);
		look_for_new_cam();
	}
	public void add_to_list(GameObject more){
		camera_points = new List<GameObject>();
		camera_points.Add(Player);
		camera_points.Add(more);
	}
	/// <summary>
	/// Each active point overwrites the previous choice, so the last active entry wins; with
	/// [Player, campoint] both active, campoint is used.
	/// </summary>
	public void look_for_new_cam(){
		for(int i = 0; i < camera_points.Count;i++){
			if(camera_points[i].activeInHierarchy){
				float dist = camera_points[i].GetComponent<cam_setup>().distance;
				float height = camera_points[i].GetComponent<cam_setup>().height;
				float height_damp = camera_points[i].GetComponent<cam_setup>().height_damp;
				float rot_damp = camera_points[i].GetComponent<cam_setup>().rot_damp;
				change_cam(camera_points[i].transform,dist,height,height_damp,rot_damp);
			}
		}
	}
	public void change_cam(Transform target,float distance, float height, float damp, float r_damp){
		SF.target = target;
		PlayerPrefs.SetFloat("dist",distance);
		PlayerPrefs.SetFloat("height",height);
		PlayerPrefs.SetFloat("heightDamping",damp);
		PlayerPrefs.SetFloat("rotationDamping",r_damp);
	}

	// Update is called once per frame
	void Update () {
		
	}
}
