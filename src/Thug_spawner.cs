/*
 * Keeps one pooled thug pinned at this spawner. When respawning is on, it hides the thug once the
 * camera is over 50 units away and reactivates it within range while a mission runs.
 */
using UnityEngine;

public class Thug_spawner : MonoBehaviour {

	public GameObject thug;
	public Thug_script thug_s;
	public Health_script thug_health;

	public bool resapwn;
	public Transform Player;
	private bool spawned;

	public Mission_selector MS;

	void Awake(){
		// Running in Awake places and activates the thug before any Start runs.
		start_mission ();
	}
	void Start () {

		Player = GameObject.Find ("Camera").transform;
	
	}
	public void start_mission(){
		spawned = true;
		thug.transform.position = transform.position;
		thug_s.dead = false;
		thug_s.despawn_time = 3.0f;
		thug_s.alert_to_player = false;
		thug_health.health = 100;
		thug.SetActive (true);
	}
	// Update is called once per frame
	void Update () {

		if (!thug_s.dead) {
			// Pinning every frame keeps the live thug in place; only a dead one is left where it
			// fell.
			thug.transform.position = transform.position;
		}
		if (resapwn) {
			float dist = Vector3.Distance (transform.position, Player.position);
			if (dist > 50) {
				// The spawned flag makes the reset happen once per departure rather than every
				// frame.
				if (spawned) {
					spawned = false;
					reset_thug ();
				}
			} else {
				if (!spawned) {
					if (!thug_s.dead) {
						if (MS.inMission) {
							spawned = true;
							start_mission();
						}
					}
				}
			}
		}

	}
	private void reset_thug(){
		thug.transform.position = transform.position;
		thug_s.dead = false;
		thug_s.despawn_time = 3.0f;
		thug_s.alert_to_player = false;
		thug_health.health = 100;
		thug.SetActive (false);
	}
}
