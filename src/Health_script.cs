/*
 * Applies damage for whichever of the ped, thug and car roles are flagged, and runs that role's
 * death behaviour once the shared health reaches zero or below.
 */
using UnityEngine;

public class Health_script : MonoBehaviour {

	public int health = 100;
	public bool ped,thug,car;
	public GameObject car_to_replace;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Each true flag subtracts amount separately, so with ped and thug both set, 30 damage lowers
	/// health by 60.
	/// </summary>
	public void take_damage(int amount){

		if(ped == true){
			GetComponent<ped_control>().get_scared();
			health -= amount;
			if(health <= 0){
				GetComponent<ped_control>().die();
			}
		}
		if(thug == true){
			health -= amount;
			GetComponent<Thug_script>().alert_to_player = true;
			if(health <= 0){
				GetComponent<Thug_script>().kill_thug();
			}
		}
		if(car == true){
			health -= amount;
			if(health <= 0){
				Instantiate(car_to_replace,transform.position,transform.rotation);
				this.gameObject.SetActive(false);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
