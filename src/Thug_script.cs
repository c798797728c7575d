/*
 * Drives an enemy that shoots at the player on foot, or at the closest car when the game manager's
 * state is not walking. Each frame it either counts down to despawn after death or, once the
 * target comes within 20 units, faces it and fires on a one-second timer. Shots become random hits
 * or misses reported to the game manager, and a collision death pays money, saves and reports
 * mission progress.
 */
using UnityEngine;

public class Thug_script : MonoBehaviour {

	public Animator ANI;
	public bool alert_to_player;

	public GameObject current_player;
	public bool dead;
	private float resetter = 0;
	private float fire_rate = 1.0f;
	private float fire_timer;
	public float despawn_time = 3.0f;
	private float target_dist;
	
	public GameObject muzzle;
	public AudioSource AS;
	public AudioClip shot_s;

	public GameObject raycaster;

	private Game_Manager GM;

	// Use this for initialization
	void Start () {
		fire_timer = fire_rate;
		GM = GameObject.Find("Game_Manager").GetComponent<Game_Manager>();
	
	}

	public void kill_thug(){
		// The dead flag limits the rewards and mission progress to once per life; the spawner
		// clears it on respawn.
		if(!dead){
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
			GetComponent<CapsuleCollider>().enabled = false;
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("add_money");
			GM.DS.money += 10;
			GM.DS.save_game();
			ANI.SetBool("dead", true);
			dead = true;
			GameObject.Find("Missions_selector").GetComponent<Mission_selector>().get_progress("thug");
		}
	}

	// Update is called once per frame
	void Update () {
		// While the stored dead flag is 1, the thug stands down and skips both targeting and the
		// despawn countdown.
		if (PlayerPrefs.GetInt ("dead") == 1) {
			alert_to_player = false;
			ANI.SetBool ("shooting", false);
		} else {
			if (GM.state == "walking") {
				current_player = GM.Player;
			} else {
				current_player = GM.closest_car;
			}
			
			if (dead) {
				despawn_time -= Time.deltaTime;
				if (despawn_time <= 0) {
					destroy_this ();
				}
			} else {
				float dist = Vector3.Distance (current_player.transform.position, transform.position);
				// Alerting is one-way here, so the thug keeps shooting even after the target moves
				// beyond 20 units.
				if (dist < 20) {
					alert_to_player = true;
				}
				if (alert_to_player) {
					ANI.SetBool ("shooting", true);
					transform.LookAt (current_player.transform.position);
					
					fire_timer -= Time.deltaTime;
					if (fire_timer <= 0) {
						fire_timer = fire_rate;
						RaycastHit hit;
						Vector3 forward = raycaster.transform.TransformDirection (Vector3.forward);
						Debug.DrawRay (raycaster.transform.position, forward * 50, Color.green);
						// Fires only if the ray hits something within 50 units that is not tagged
						// city; the timer restarts either way.
						if (Physics.Raycast (raycaster.transform.position, forward, out hit, 50) && hit.transform.tag != "city") {
							target_dist = dist;
							shoot ();
						}
					}
				}
				if (resetter > 0) {
					resetter -= 1;
				} else if (resetter < 0) {
					resetter = 0;
				}
			
			}
		}
	}

	void OnCollisionEnter(Collision other){
		if (!dead) {
			if (other.gameObject.GetComponent<Rigidbody> ()) {
				// Any rigidbody moving faster than 3 units per second on contact kills the thug.
				if (other.gameObject.GetComponent<Rigidbody> ().velocity.magnitude > 3) {
					kill_thug ();
				}
			}
		}
	}
	
	public void shoot(){
		scare_people ();
		resetter = 0.7f;
		muzzle.GetComponent<MuzzleFlash> ().Shoot ();
		AS.PlayOneShot (shot_s);
		float dist_hit_chance = 10;
		if (target_dist > 20) {
			dist_hit_chance = 5;
		}

		if (target_dist < 10) {
			dist_hit_chance = 19;
		}

		// The roll runs from 0 to 20, so the default threshold of 10 hits on 11 of 21 rolls,
		// beyond 20 units on 6 of 21, and under 10 units on 20 of 21.
		int result = Random.Range (0, 21);
		if (result <= dist_hit_chance) {
			GM.hit_player();
		} else {
			GM.miss_player();
		}


	}

	public void destroy_this(){
		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
		// Re-enabling the collider before hiding lets a respawned thug be hit again.
		GetComponent<CapsuleCollider>().enabled = true;
		gameObject.SetActive (false);
	}

	public void scare_people(){
		GameObject[] traffic_ped = GameObject.FindGameObjectsWithTag ("TrafficCar");
		foreach (GameObject GO in traffic_ped) {
			if (GO.GetComponent<ped_control> ()) {
				GO.GetComponent<ped_control>().get_scared();
			}
		}
	}
}
