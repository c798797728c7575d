/*
 * Drives the main menu. It loads the save through DataSave, shows one of four panels chosen by a
 * screen name, and forwards purchase, more-games and ad calls to branding_script. new_game resets
 * the save with 200 money before loading the loadlvls scene. continue_game loads the same scene
 * only when the FST preference is set, and FST also decides each frame which continue button is
 * shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu_script : MonoBehaviour {

	[HideInInspector]
	public branding_script BS;
	public DataSave DS;
	public GameObject menu_off, play_menu, shop_menu, setting_menu;
	private string current_screen;
	public Text money_txt;

	public GameObject cont_btn, cont_btn2;
	// Use this for initialization
	void Start () {

		// DataSave and Branding are found by name; load_game runs before the first panel is shown.
		DS = GameObject.Find("DataSave").GetComponent<DataSave>();
		DS.load_game();
		BS = GameObject.Find("Branding").GetComponent<branding_script>();
		change_screens("menu");
		GoogleAnalytics.Instance.LogScreen ("Main Menu");
	}

	/// <summary>
	/// Hides all panels first so that only the one named stays visible; an unknown name leaves all
	/// four hidden and plays no sound.
	/// </summary>
	public void change_screens(string screen){



		disable_all();
		current_screen = screen;

		if(screen == "none"){
			menu_off.SetActive(true);
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		}
		if(screen == "menu"){
			// Money is read from the money preference, not from DS.
			money_txt.text = "" + PlayerPrefs.GetInt("money");
			play_menu.SetActive(true);
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		}
		if(screen == "settings"){
			setting_menu.SetActive(true);
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		}
		if(screen == "shop"){
			shop_menu.SetActive(true);
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		}
	}

	private void disable_all(){

		menu_off.SetActive(false);
		play_menu.SetActive(false);
		shop_menu.SetActive(false);
		setting_menu.SetActive(false);
	}


	/// <summary>
	/// Toggle: pressing while the play menu is open switches to menu_off, and any other state opens
	/// the play menu.
	/// </summary>
	public void start_btn(){

		if(current_screen != "menu"){
			change_screens("menu");
		}else{
			change_screens("none");
		}
	}
	/// <summary>
	/// Same toggle pattern for the settings panel.
	/// </summary>
	public void setting_btn(){
		if(current_screen != "settings"){
			change_screens("settings");
		}else{
			change_screens("none");
		}
	}
	public void more_btn(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		BS.call_more_games();
	}
	public void back_btn(){
		change_screens("none");
	}
	public void self_adv1(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		Debug.Log("Self Adv");
	}
	public void self_adv2(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		Debug.Log("Self Adv2");
	}
	public void special_offer1(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		BS.buy_special_pack1();
	}
	public void special_offer2(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		BS.buy_special_pack2();
	}
	public void shop_btn(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		change_screens("shop");
	}

	public void new_game(){

		// Marks that a game exists, which enables continue_game and the active continue button.
		PlayerPrefs.SetInt("FST",1);

		// Ad shown guards the interstitial: Loading_screen resets it to 0 when it starts with
		// go_to "menu", so the interstitial is requested here only on the first new or continued
		// game after that reset.
		if(PlayerPrefs.GetInt("Ad shown") == 0){
			PlayerPrefs.SetInt("Ad shown",1);
			PlayerPrefs.SetInt("limit_preclose",1);
			BS.call_admob_inter();
		}


		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		// reset_saves runs before money is assigned and saved, so the fresh save starts with 200
		// money.
		DS.reset_saves();
		DS.money = 200;
		DS.save_game();
		Application.LoadLevel("loadlvls");
	}
	public void continue_game(){
		// An FST of 0 means no game has been started yet, so this returns without loading.
		if(PlayerPrefs.GetInt("FST") == 0){
			return;
		}
		Debug.Log("continue");
		if(PlayerPrefs.GetInt("Ad shown") == 0){
			PlayerPrefs.SetInt("Ad shown",1);
			BS.call_admob_inter();
		}
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		Application.LoadLevel("loadlvls");
	}
	public void offer1(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		BS.buy_pack1();
	}
	public void offer2(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		BS.buy_pack2();
	}
	public void offer3(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		BS.buy_pack3();
	}
	public void offer4(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		BS.buy_pack4();
	}
	public void offer5(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
		BS.buy_pack5();
	}
	// Update is called once per frame
	void Update () {
	
		// Polled every frame so the two continue buttons always match the current FST value.
		if(PlayerPrefs.GetInt("FST") == 0){
			cont_btn.SetActive(false);
			cont_btn2.SetActive(true);
		}else{
			cont_btn.SetActive(true);
			cont_btn2.SetActive(false);
		}
	}
}
