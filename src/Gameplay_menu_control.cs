/*
 * Drives the in-game menu screens. change_menu hides every screen, then shows the one named by a
 * string and sets Time.timeScale, the camera object and the PlayerPrefs Screen value to match.
 * inv_switch and pro_switch toggle their screens through it, and the money text is refreshed every
 * frame from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;


public class Gameplay_menu_control : MonoBehaviour {
	public GameObject pause_s;
	public GameObject headquarters_s;
	public GameObject garage_s;
	public GameObject dead_sc;
	public GameObject camera_ob;
	public GameObject inv_screen;
	public GameObject pro_screen;

	public Text money_txt;

	public DataSave DS;
	public int money;
	public int player_health;

	private bool inv_open = false;
	private bool pro_open = false;

	[HideInInspector]
	public string current_scene;

	void Start () {
		DS = GameObject.Find("DataSave").GetComponent<DataSave>();
		PlayerPrefs.SetInt("Screen",1);
	}
	
	public void change_menu(string menu){
		// Hiding everything also clears inv_open and pro_open, which is why each switch sets its
		// flag only after calling change_menu.
		deactivate_all();//reset
		IAS_Manager.Instance.ResetBackscreenBanners();
		//change menu
		if(menu == "none"){
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
			PlayerPrefs.SetInt("Screen",1);
			Time.timeScale = 1;
			camera_ob.SetActive(true); // enable camera
		}
		// Counts respawns in PlayerPrefs. Every third one resets the count to 0, calls the
		// interstitial ad and sets limit_preclose; counts 1 and 2 pass, and 3 triggers the ad.
		if(menu == "respawn"){
			Time.timeScale = 1;
			PlayerPrefs.SetInt("respawn",PlayerPrefs.GetInt("respawn")+1);
			if(PlayerPrefs.GetInt("respawn") >= 3){
				PlayerPrefs.SetInt("respawn",0);
				GameObject.Find("Branding").GetComponent<branding_script>().call_admob_inter();	
				PlayerPrefs.SetInt("limit_preclose",1);
			}
			Application.LoadLevel("Loadlvls");
		}
		if(menu == "pause"){
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
			pause_s.SetActive(true);
			PlayerPrefs.SetInt("Screen",2);
			camera_ob.SetActive(false); // disable camera
			Time.timeScale = 0;
		}
		if(menu == "home"){
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
			garage_s.SetActive(true);
			PlayerPrefs.SetInt("Screen",2);
			camera_ob.SetActive(false); 
			Time.timeScale = 0;
		}
		if(menu == "shop"){
			camera_ob.SetActive(true); // enable camera
			Time.timeScale = 1;
			Application.LoadLevel("Menu");
		}
		if(menu == "garage"){
			PlayerPrefs.SetInt("Screen",2);
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
			garage_s.SetActive(true);
			camera_ob.SetActive(false);
			Time.timeScale = 0;
		}
		// Time.timeScale is left as it was here. An unrecognised name just hides every screen and
		// is still stored in current_scene.
		if(menu == "dead"){
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
			dead_sc.SetActive(true);
		}
		if(menu == "inv"){
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
			inv_screen.SetActive(true);
		}
		if(menu == "pro"){
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
			pro_screen.SetActive(true);
		}
		current_scene = menu;
	}
	public void inv_switch(){
		if(!inv_open){
			change_menu("inv");
			inv_open = true;
		}else{
			change_menu("none");
			inv_open = false;
		}
	}
	public void pro_switch(){
		if(!pro_open){
			change_menu("pro");
			pro_open = true;
		}else{
			change_menu("none");
			pro_open = false;
		}
	}
	public void deactivate_all(){
		pause_s.SetActive(false);
		headquarters_s.SetActive(false);
		garage_s.SetActive(false);
		dead_sc.SetActive(false);
		inv_screen.SetActive(false);
		pro_screen.SetActive(false);
		inv_open = false;
		pro_open = false;
	}
	public void more_games(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		GameObject.Find("Branding").GetComponent<branding_script>().call_more_games();
	}
	// Update is called once per frame
	void Update () {
		// Reads the saved value rather than DS.money, so the text changes only after
		// DataSave.save_game writes it.
		money = PlayerPrefs.GetInt("money");
		money_txt.text = "" + money;
	}
}
