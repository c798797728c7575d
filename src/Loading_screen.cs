/*
 * Moves a loading bar from x=220 toward 0 once start_loading is set, then loads the scene named in
 * go_to, requesting an interstitial first when use_ads is on.
 */
using UnityEngine;

public class Loading_screen : MonoBehaviour {

	public bool use_ads;
	public branding_script BS;

	public bool start_loading;
	public Transform loading_bar;
	private float to_load = 220;
	public string go_to;
	// Use this for initialization
	void Start () {

		if(go_to == "menu"){
			PlayerPrefs.SetInt("Ad shown",0);
		}
		PlayerPrefs.SetInt("limit_preclose",0);
		GoogleAnalytics.Instance.LogScreen ("Loading scene");
		BS = GameObject.Find("Branding").GetComponent<branding_script>();
		IAS_Manager.Instance.ResetBackscreenBanners();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(start_loading){
			// The step is per frame, not per second: 220 / 0.5 = 440 frames, so the load time
			// depends on frame rate.
			to_load -= 0.5f;
			loading_bar.localPosition = new Vector3(to_load,0,0);
			if(to_load <= 0){
				start_loading = false;
				move_to_scene();
			}
		}
	}

	public void move_to_scene(){
		GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("add_money");
		if(use_ads){
			BS.call_admob_inter();
		}
		Application.LoadLevel(go_to);
	}
}
