/*
 * Counts down to_wait seconds of play, then pauses the game with timeScale 0 and requests an
 * interstitial, showing a 3-2-1 countdown and a loading overlay just before. While a mission is
 * running the countdown is held near 15 seconds, so the ad waits until the mission ends.
 * showing_ads halts all counting until reset_loader restores time and hides the overlay.
 * limit_preclose stays 1 from the last second until that reset.
 */
using UnityEngine;
using UnityEngine.UI;
public class Mid_game_Ad : MonoBehaviour {

	public Text num_txt,num_txt2;
	public GameObject loading_txt,back_g,inter_txt;
	public Mission_selector MS;
	public bool counting_down,showing_ads;

	public UnityStandardAssets.CrossPlatformInput.Joystick J1;
	public UnityStandardAssets.CrossPlatformInput.Joystick J2;
	public Loading_wait LW;
	public float to_wait = 120;
	private float waiting;
	// Use this for initialization
	void Start () {

		PlayerPrefs.SetInt("limit_preclose",0);

		waiting = to_wait;
		num_txt.text = string.Empty;
		num_txt2.text = string.Empty;
		GetComponent<Image>().enabled = false;
		loading_txt.SetActive(false);
		back_g.SetActive(false);
		inter_txt.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {

		if(showing_ads){
			return;
		}
		counting_down = !MS.inMission;

		// Example: waiting drops below 15 while MS.inMission is true, so it is reset to 15 and the
		// countdown is cleared; the next frame it dips below again, so it hovers at 15 until the
		// mission ends.
		if(waiting < 15){
			if(!counting_down){
				waiting = 15;
				num_txt.text = string.Empty;
				num_txt2.text = string.Empty;
				back_g.SetActive(false);
				return;
			}else{
				waiting -= Time.deltaTime;
			}
		}else{
			waiting -= Time.deltaTime;
		}

		// Checks run in order and the last match wins: at waiting 2.5 the first two match and the
		// text ends as "2".
		if(waiting <= 4){
			num_txt.text = "3";
			num_txt2.text = "3";
			back_g.SetActive(true);
		}
		if(waiting <= 3){
			num_txt.text = "2";
			num_txt2.text = "2";
		}
		if(waiting <= 2){
			num_txt.text = "1";
			num_txt2.text = "1";
		}


		if(waiting <= 1){
			PlayerPrefs.SetInt("limit_preclose",1);
			num_txt.text = string.Empty;
			num_txt2.text = string.Empty;
			back_g.SetActive(false);
			GetComponent<Image>().enabled = true;
			loading_txt.SetActive(true);
			inter_txt.SetActive(true);
		}
		// Joysticks are reset before the pause so held input does not carry over. The timer
		// restarts at to_wait here, but showing_ads keeps it from running until reset_loader.
		if(waiting <= 0){
			J1.reset();
			J2.reset();
			show_ads();
			waiting = to_wait;
		}

	
	}
	public void force_show_ad(){
		PlayerPrefs.SetInt("limit_preclose",1);
		num_txt.text = string.Empty;
		num_txt2.text = string.Empty;
		back_g.SetActive(false);
		GetComponent<Image>().enabled = true;
		loading_txt.SetActive(true);
		show_ads();
		waiting = to_wait;
	}

	public void show_ads(){
		LW.ANI.SetTrigger("loading");
		Time.timeScale = 0;
		showing_ads = true;
		GameObject.Find("Branding").GetComponent<branding_script>().call_admob_inter();
	}

	public void reset_loader(){
		Time.timeScale = 1;
		GetComponent<Image>().enabled = false;
		loading_txt.SetActive(false);
		inter_txt.SetActive(false);
		showing_ads = false;
		PlayerPrefs.SetInt("limit_preclose",0);
	}
}
