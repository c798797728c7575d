/*
 * Switches the player between walking and driving, tracks health and hands death over to
 * Death_cam. switch_to_driving picks the nearest car and moves the player to its entry point.
 * open_door and close_door complete entering the car, and wait_controls brings the car buttons
 * back two seconds later. state, closest_car and dist are shared between these steps, and
 * switch_to_walking reverses them with the same closest_car.
 */
using UnityEngine;
using System.Collections;

public class Game_Manager : MonoBehaviour {
	public GameObject closest_car;
	private float dist; // checking distance
	public Cam_pivot_script CPS;
	public string state = "walking"; // game can be walking , driving
	public int health = 100; // player health
	public DataSave DS;

	public GameObject[] cars;
	public GameObject[] Tcars;

	public GameObject Player;
	public GameObject walking_controls;
	public GameObject driving_scontrols;

	public Transform health_bar;
	//med pack stuff
	public GameObject health_btn;

	//hits and misses
	public AudioSource AS;
	public AudioClip hit_p;
	public AudioClip miss_p;

	public GameObject siren_btn;
	public Gameplay_menu_control GMC;

	public bool reset_saves;

	//death magement
	private bool dead;
	public Death_cam DC;


	//doors
	public GameObject current_door;
	public GameObject enter_car_btn;
	public GameObject exit_car_bt;

	public UnityStandardAssets.CrossPlatformInput.Joystick j1;
	public UnityStandardAssets.CrossPlatformInput.Joystick j2;


	// Use this for initialization
	void Start () {
		DS = GameObject.Find("DataSave").GetComponent<DataSave>();
		PlayerPrefs.SetInt("reset_view",0);
		// The pause and garage menus set Time.timeScale to 0, so gameplay starts from 1 here.
		Time.timeScale = 1;
		GoogleAnalytics.Instance.LogScreen("Gameplay Screen");
		PlayerPrefs.SetInt("dead",0);
		PlayerPrefs.SetInt("drown",0);
		health_btn.SetActive(false);

	}
	public void switch_to_driving(){
		if(state == "walking"){
			// A dist of 0 doubles as "no car chosen yet" in both scans below.
			dist = 0;
			cars = GameObject.FindGameObjectsWithTag("CAR");
			Tcars = GameObject.FindGameObjectsWithTag("TrafficCar");
			
			//find a car to switch to
			foreach(GameObject car in cars){
				float car_dist = Vector3.Distance(car.transform.position,Player.transform.position);
				if(dist == 0 || dist > car_dist){
					dist = car_dist;
					closest_car = car;
				}
			}
			foreach(GameObject car in Tcars){
				float car_dist = Vector3.Distance(car.transform.position,Player.transform.position);
				if(dist == 0 || dist > car_dist){
					dist = car_dist;
					closest_car = car;
				}
			}
		}
		//if the car is too far away , cancel
		if(dist > 7){
			// When state is not walking, the scan is skipped and this test uses the dist left from
			// the previous call.
			Debug.Log("TOO FAR");
			return;
		}
		//if car is crashed
		if(closest_car.GetComponent<TSSimpleCar>() && closest_car.GetComponent<TSSimpleCar>().crashed){
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
			return;
		}
		//if the car is controled by AI switch the cars and find a new car
		if(closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().fromAI){
			siren_btn.SetActive(false);// if is a cop - hide siren
			closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().change_cars();
			cars = GameObject.FindGameObjectsWithTag("CAR");
			foreach(GameObject car in cars){
				float car_dist = Vector3.Distance(car.transform.position,Player.transform.position);
				if(dist == 0 || dist > car_dist){
					dist = car_dist;
					closest_car = car;
				}
			}
		}

		if(closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().entery_point.GetComponent<collider_check>().blocked){
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
			return;
		}
		PlayerPrefs.SetInt("reset_view",1);
		state = "driving";
		walking_controls.SetActive(false);
		driving_scontrols.SetActive(true);
		
		Player.transform.position = closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().entery_point.transform.position;
		Player.transform.rotation = closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().entery_point.transform.rotation;
		
		Player.GetComponent<Player_Movement>().ANI.ANI.SetTrigger("GetInCar");
		Player.GetComponent<Player_Movement>().freeze = true;
		
		current_door = closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().Door;
		
		closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().activate_car_drive();
		closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().CUC.Active = false;
		//switching camera
		CPS.add_to_list(closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().campoint);
		// The car's camera point is last in the list, so it becomes the follow target while it is
		// active.
		CPS.look_for_new_cam();

		//hide buttons
		enter_car_btn.SetActive(false);
		exit_car_bt.SetActive(false);
	}
	public void switch_to_walking(bool ignore_speed){
		if(state == "driving"){
			// The joystick and reset_view resets run even when the speed check below returns
			// early.
			j1.reset();
			j2.reset();
			PlayerPrefs.SetInt("reset_view",0);
			// Above 2 units per second the player stays in the car unless ignore_speed is set.
			if(closest_car.GetComponent<Rigidbody>().velocity.magnitude > 2f && !ignore_speed){
				return;
			}

			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("exit_car");
			state = "walking";
			dist = 0;
			closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().shut_down_car();
			Player.GetComponent<Player_Movement>().freeze = false;
			// Uses the first exit point whose collider_check is not blocked; if all are blocked,
			// the player is not moved.
			for(int i=0; i < closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().exit_tr.Length; i++){
				if(!closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().exit_tr[i].GetComponent<collider_check>().blocked){
					Player.transform.position = closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().exit_tr[i].position;
					break;
				}
			}

			driving_scontrols.SetActive(false);
			walking_controls.SetActive(true);

			Player.GetComponent<Player_Movement>().player_disable.SetActive(true);
			CPS.look_for_new_cam();
		}
	}
	public void open_door(){
		current_door.GetComponent<door_script>().open();
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("enter_car");
	}
	public void close_door(){
		Player.GetComponent<Player_Movement>().player_disable.SetActive(false);
		Player.transform.position = new Vector3(1000,1000,1000);
		closest_car.GetComponent<UnityStandardAssets.Vehicles.Car.Car_switcher>().CUC.Active = true;
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("exit_car");
		StartCoroutine(wait_controls(2));
	}
	/// <summary>
	/// WaitForSeconds uses scaled time, so this delay does not advance while Time.timeScale is 0.
	/// </summary>
	IEnumerator wait_controls(float secs){
		yield return new WaitForSeconds(secs);
		enter_car_btn.SetActive(true);
		exit_car_bt.SetActive(true);
	}


	public void refill_health(){
		// Costs 50 money, saves at once and fills health to 160, the value at which the health bar
		// offset is 0.
		if(DS.money >= 50){
			DS.money -= 50;
			DS.save_game();
			health = 160;
			health_btn.SetActive(false);
		}
	}
	public void hit_player(){
		AS.PlayOneShot (hit_p);
		// Each hit takes 10. Death comes only from a hit that arrives with health already at 0 or
		// below: 160 health survives 16 hits and dies on the 17th.
		if(health > 0){
			health -= 10;
		}else{
			dead = true;
			health = 0;
			kill_player("else",true);
		}
	}
	/// <summary>
	/// The method "drown" sets both PlayerPrefs flags, and any other value sets only dead. The
	/// on-foot death animation plays only when state is walking.
	/// </summary>
	public void kill_player(string method,bool use_cam){
		if(method == "drown"){
			PlayerPrefs.SetInt("dead",1);
			PlayerPrefs.SetInt("drown",1);
			if(state == "walking"){
				Player.GetComponent<Player_Movement>().drown();
			}
			DC.activate_death_cam(use_cam);
		}else{
			PlayerPrefs.SetInt("dead",1);
			PlayerPrefs.SetInt("drown",0);
			if(state == "walking"){
				Player.GetComponent<Player_Movement>().die();
			}
			DC.activate_death_cam(use_cam);
		}
	}
	public void miss_player(){
		AS.PlayOneShot (miss_p);
	}
	// Update is called once per frame
	void Update () {
	
		// The bar slides left by the missing health: 160 gives x 0, and 100 gives x -60.
		health_bar.localPosition = new Vector3(health-160,0,0);
		// Once shown, the refill button stays up until refill_health succeeds.
		if(health < 60){
			health_btn.SetActive(true);
		}
	}
}
