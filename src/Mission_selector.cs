/*
 * Runs the accepted mission. It activates the mission object chosen by type and index, shows its
 * objective, and tracks kills or time. On completion it pays and saves the reward and marks the
 * map marker as finished. Completion and failure both wait in finish_mission before tearing down,
 * and the private restart flag lets that teardown reactivate the same mission instead. Finished
 * missions are saved as type_index preferences and re-marked at Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Mission_selector : MonoBehaviour {

	public GameObject[] shooting_missions,driving_missions,bombing_missions,recovery_missions;

	[HideInInspector]
	public GameObject current_mission;
	public string mission_type;
	public int mission_index;
	public int mission_reward;
	public int thugs_to_kill;
	public float seconds_to_end;
	public bool goal_reached;
	public GameObject window_ob,desc_obj,abort_btn,mission_icon,mission_comp,mission_failed;
	public Image mission_icon_s;
	public Sprite shoot_icon,drive_icon,bomb_icon,recover_icon;
	public Text mission_txt,mission_rewardtxt;

	public GameObject becons;
	public GameObject mission_becons;
	public AudioSource AS;
	public AudioClip mission_song;
	public DataSave DS;

	public string mission_t;
	public MissionControl MC;
	public bool timed;
	public bool inMission;
	/// <summary>
	/// Delay before Update hides either the start beacons or the mission object; missions_markers
	/// picks which one: false after accepting hides mission_becons, and true after aborting hides
	/// current_mission.
	/// </summary>
	private float disable_in;
	private bool missions_markers;
	public NJGMapItem[] shooting_markers;
	public NJGMapItem[] driving_markers;
	public NJGMapItem[] bombing_markers;
	public NJGMapItem[] recovery_markers;
	public Sprite finished;
	/// <summary>
	/// Set by restart_mission while no mission is running, so the pending finish_mission or a
	/// failure reactivates the mission instead of ending it.
	/// </summary>
	private bool restart;
	void Start () {
		
		DS = GameObject.Find("DataSave").GetComponent<DataSave>();
		// Applies saved completion flags so finished markers show from the start.
		assign_starters();
		disable_all();
		restart = false;
	}

	public void accept_mission(){ //called in mission control 
		
		// inMission is also read by Mid_game_Ad to hold its ad countdown.
		inMission = true;
		disable_in = 0.3f;
		missions_markers = false;
		select_mission(mission_type,mission_index);
		GoogleAnalytics.Instance.LogEvent ("Mission : "+mission_t, " Number : " + (mission_index+1), string.Empty, 0);
	}

	public void select_mission(string type,int index){

		// Only shooting calls start_mission and only driving starts the timer; bombing and recover
		// just activate. index must be within the chosen array, and an unknown type leaves
		// current_mission unchanged.
		if(type == "shooting"){ current_mission = shooting_missions[index]; mission_icon_s.sprite = shoot_icon;
			current_mission.GetComponent<shooting_mission>().start_mission();
		}
		if(type == "driving"){ current_mission = driving_missions[index];mission_icon_s.sprite = drive_icon;
			timed = true;
		}
		if(type == "bombing"){current_mission = bombing_missions[index]; mission_icon_s.sprite = bomb_icon;}
		if(type == "recover"){current_mission = recovery_missions[index];mission_icon_s.sprite = recover_icon;}
		mission_t = type;
		current_mission.SetActive(true);
		assign_stuff();
		AS.Play();
		enable_all();
	}

	public void assign_stuff(){

		if(mission_t == "shooting"){ mission_icon_s.sprite = shoot_icon; mission_txt.text = "Eliminate " + thugs_to_kill + " threats";}
		if(mission_t == "driving"){ mission_icon_s.sprite = drive_icon; mission_txt.text = " --( "+ seconds_to_end + " )--" ; }
		if(mission_t == "bombing"){mission_icon_s.sprite = bomb_icon; mission_txt.text = "plant the bomb";}
		if(mission_t == "recover"){mission_icon_s.sprite = recover_icon; mission_txt.text = "steal the package";}
		mission_rewardtxt.text = "" + mission_reward; 
	}

	public void disable_all(){window_ob.SetActive(false);desc_obj.SetActive(false);abort_btn.SetActive(false);
		        mission_icon.SetActive(false); mission_comp.SetActive(false); mission_failed.SetActive(false);}
	public void enable_all(){window_ob.SetActive(true);desc_obj.SetActive(true);abort_btn.SetActive(true);
		               mission_icon.SetActive(true);}

	public void abort_mission(){
		GoogleAnalytics.Instance.LogEvent ("Mission : "+mission_t + " " +(mission_index+1), " ABORTED ", string.Empty, 0);
		// timed is cleared so Update stops counting down.
		inMission = false;
		timed = false;
		AS.Stop();
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
		mission_becons.SetActive(true);
		disable_in = 0.3f;
		missions_markers = true;
		disable_all();
		
	}

	public void mission_comp_fun(){
		GoogleAnalytics.Instance.LogEvent ("Mission : "+mission_t + " " +(mission_index+1), " COMPLETE ", string.Empty, 0);
		change_sprites();
		inMission = false;
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("add_money");
		// The reward is added and saved immediately, before the five-second wait.
		DS.money += mission_reward;
		DS.save_game();
		mission_comp.SetActive(true);
		StartCoroutine(finish_mission(5));
	}

	public void mission_failed_fun()
	{
		GoogleAnalytics.Instance.LogEvent ("Mission : "+mission_t + " " +(mission_index+1) , " FAILED ", string.Empty, 0);
		// On failure the mission object is deactivated at once; with restart set it is reactivated
		// in place, and the failure screen is skipped.
		current_mission.SetActive(false);
		if(restart == true){
			restart = false;
			current_mission.SetActive(true);
		}else{
			inMission = false;
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
			mission_failed.SetActive(true);
			StartCoroutine(finish_mission(3));
		}
	}

	public void get_progress(string type){

		// Completes when the count reaches exactly 0; for example, 3 thugs shows 2, then 1, then
		// completes. "reached" completes any type and stops the timer.
		if(type == "thug" && mission_t == "shooting"){
			thugs_to_kill--;
			mission_txt.text = "Eliminate " + thugs_to_kill + " Thugs";
			if(thugs_to_kill == 0){mission_comp_fun();}
		}
		if(type == "reached"){
			mission_comp_fun();
			timed = false;
			mission_txt.text = " --( REACHED )--";
			//stop time timer
		}
	}


	private IEnumerator finish_mission(float secs){
		yield return new WaitForSeconds(secs);
		current_mission.SetActive(false);
		// If restart was set during the wait, the same mission is reactivated and the HUD and
		// music are left in place.
		if(restart == true){
			restart = false;
			current_mission.SetActive(true);
		}else{
			disable_all();
			AS.Stop();
			mission_becons.SetActive(true);
			if(mission_t == "bombing"){
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("explosion");
			}
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
		}
	}

	public void restart_mission(){

		string state = GameObject.Find("Game_Manager").GetComponent<Game_Manager>().state;
		if(state == "driving"){
			Debug.Log("Switch to walking");
			GameObject.Find("Game_Manager").GetComponent<Game_Manager>().switch_to_walking(true);
		}
		// special_restart sets inMission to true, so the restart flag only matters for a
		// finish_mission or failure still pending.
		if(!inMission){restart = true;}
		special_restart();
		// Counts restarts in a preference. The fifth restart stores 0 and forces an ad; for
		// example, a stored 4 becomes 5, triggers the ad, then resets to 0.
		if(PlayerPrefs.GetInt("restarts") == 0){PlayerPrefs.SetInt("restarts",1);}
		else{PlayerPrefs.SetInt("restarts",PlayerPrefs.GetInt("restarts")+1);if(PlayerPrefs.GetInt("restarts") == 5){
				PlayerPrefs.SetInt("restarts",0);GameObject.Find("Intermission").GetComponent<Mid_game_Ad>().force_show_ad();}}
	}

	public void special_restart(){

		disable_all();
		AS.Stop();
		// Restores the kill count and time from MissionControl, which still holds the values of
		// the last offer.
		thugs_to_kill = MC.thugs;
		seconds_to_end = MC.mission_tim;
		inMission = true;

		GameObject player = GameObject.Find("Player");
		// The default read uses shooting_markers, so mission_index must be valid there even for
		// other mission types.
		GameObject marker = shooting_markers[mission_index].gameObject;
		if(mission_t == "shooting"){marker = shooting_markers[mission_index].gameObject;}
		if(mission_t == "driving"){marker = driving_markers[mission_index].gameObject;}
		if(mission_t == "bombing"){marker = bombing_markers[mission_index].gameObject;}
		if(mission_t == "recover"){marker = recovery_markers[mission_index].gameObject;}

		player.transform.position = marker.transform.position;
		// Re-runs selection with the same type and index.
		accept_mission();
	}

	void Update () {

		if(timed){
			// The cast truncates, so 29.9 seconds shows as 29; the text is drawn before this
			// frame's decrement.
			mission_txt.text = " --( "+ (int)seconds_to_end + " )--" ;
			seconds_to_end -= Time.deltaTime;
			if(seconds_to_end <= 0){mission_txt.text = " --( TIME OUT )--"; timed = false;mission_failed_fun();}
		}
		if(disable_in > 0){
			disable_in -= Time.deltaTime;
			if(disable_in <= 0){
				if(missions_markers){
					current_mission.SetActive(false);
				}else{
					mission_becons.SetActive(false);
				}
			}

		}
	
	}

	public void change_sprites(){

		if(mission_t == "shooting"){
			 // Sets the same marker type that assign_starters applies for saved completions.
			 shooting_markers[mission_index].type = 8;
		}
		if(mission_t == "driving"){
			driving_markers[mission_index].type = 8;
		}
		if(mission_t == "bombing"){
			bombing_markers[mission_index].type = 8;
		}
		if(mission_t == "recover"){
			recovery_markers[mission_index].type = 8;
		}
		// The key is the type and index, for example "shooting_2" for index 2 of the shooting
		// missions.
		PlayerPrefs.SetInt(mission_t + "_" + mission_index,1);
	}

	public void assign_starters(){
		// Checks indices 0 to 4 only, so each marker array needs at least five entries.
		for(int i = 0; i < 5; i++){
			if(PlayerPrefs.GetInt("shooting_" +i) == 1){
				shooting_markers[i].type = 8;
			}
			if(PlayerPrefs.GetInt("driving_" +i) == 1){
				driving_markers[i].type = 8;
			}
			if(PlayerPrefs.GetInt("bombing_" +i) == 1){
				bombing_markers[i].type = 8;
			}
			if(PlayerPrefs.GetInt("recover_" +i) == 1){
				recovery_markers[i].type = 8;
			}
		}
	}
}
