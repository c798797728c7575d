/*
 * Shows a mission offer window with the mission's icon, description and reward, and keeps the
 * offer's values until the player accepts or denies. Accepting copies index, type, reward, thug
 * count and time into Mission_selector before calling its accept_mission, which reads them. thugs
 * and mission_tim stay readable afterwards, so Mission_selector can restore them on a restart.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionControl : MonoBehaviour {

	public Image Mission_type;
	public Sprite mission_type1,mission_type2,mission_type3,mission_type4;
	public Text reward_t;
	public GameObject window_s,des_s,enter_s,deny_s,mission_image;

	public Mission_selector MS;

	private string mission_mode;
	private int mission_reward,mission_index;
	public int thugs;
	public float mission_tim;
	// Use this for initialization
	void Start () {
		// The offer window starts hidden until show_mission fills it in.
		window_s.SetActive(false); des_s.SetActive(false); enter_s.SetActive(false); deny_s.SetActive(false);
		mission_image.SetActive(false);
	}

	public void show_mission(string mode,string description,int reward,int thugs_to_kill,float mission_time,int index){

		// An unrecognised mode keeps the previous icon, but the mode is still stored and passed on
		// when accepted.
		if(mode == "shooting"){Mission_type.sprite = mission_type1;}
		if(mode == "driving"){Mission_type.sprite = mission_type2;}
		if(mode == "bombing"){Mission_type.sprite = mission_type3;}
		if(mode == "recover"){Mission_type.sprite = mission_type4;}
		mission_index = index;
		mission_mode = mode;
		mission_reward = reward;
		thugs = thugs_to_kill;
		mission_tim = mission_time;
		window_s.SetActive(true); des_s.SetActive(true); enter_s.SetActive(true); deny_s.SetActive(true);
		mission_image.SetActive(true);
		des_s.GetComponent<Text>().text =""+description;
		reward_t.text = "" + reward;
	}

	public void hide_msg(){
		window_s.SetActive(false);des_s.SetActive(false);enter_s.SetActive(false);deny_s.SetActive(false);
		mission_image.SetActive(false);
	}

	public void accept_mission(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("add_money");
		// These must be assigned before MS.accept_mission, which selects the mission from them.
		MS.mission_index = mission_index;
		MS.mission_type = mission_mode;
		MS.mission_reward = mission_reward;
		MS.thugs_to_kill = thugs;
		MS.seconds_to_end = mission_tim;
		MS.accept_mission();
		hide_msg();
	}

	public void deny_mission(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
		hide_msg();
	}
	void Update () {
	
	}
}
