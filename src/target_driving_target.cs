/*
 * Marks a driving-mission waypoint. Start points the arrow at it. When a Player-tagged collider
 * enters, a single target reports reached to Mission_selector. A two-point target passes the arrow
 * to next_point, reports reached only at the final one, and then deactivates itself through
 * destroyer.
 */
using UnityEngine;
using System.Collections;

public class target_driving_target : MonoBehaviour {
   	public bool two_points;
   	public bool final_des;
	public GameObject next_point;

	public Arrow_script AS;

	void Start () {

		//for the two-target system
		if(two_points){
			// next_point is hidden 0.2 seconds after start, so it only appears once this point is
			// reached.
			StartCoroutine(destroyer(0.2f, 2));
		}

		//attach arrow to this transform
		AS.assign_arrow(transform);
	}

	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player" && !two_points){
			//player has reached the target
			GameObject.Find("Missions_selector").GetComponent<Mission_selector>().get_progress("reached");
		}

		if(other.transform.tag == "Player" && two_points){

			//if you reach the final destination
			if(final_des){
				next_point.SetActive(true);
				AS.target = next_point.transform;
				//call missions selector
				GameObject.Find("Missions_selector").GetComponent<Mission_selector>().get_progress("reached");
				StartCoroutine(destroyer(0.1f, 1));
			}
			else{
				//first destination
				next_point.SetActive(true);
				StartCoroutine(destroyer(0.2f, 1));
				AS.target = next_point.transform;
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("action");
			}

		}
	}

	/// <summary>
	/// num picks the action: 1 deactivates this object, 2 hides next_point, and any other value
	/// does nothing.
	/// </summary>
	IEnumerator destroyer(float secs, int num){
		yield return new WaitForSeconds(secs);
		if(num == 1){
			gameObject.SetActive(false);		
		}
		if(num == 2){
			next_point.SetActive(false);
		}

	}
	void Update () {

	}

   

}
