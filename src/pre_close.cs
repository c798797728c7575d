/*
 * Shows a quit-confirmation screen when Menu, Home or Escape is pressed, and pauses the game. A
 * second press or no_btn hides it again, and yes_btn quits. The object survives scene loads, and
 * the keys do nothing while the PlayerPrefs key limit_preclose is 1. In scene index 3 it also
 * hides and restores camera_ob on the GUI object's Gameplay_menu_control.
 */
using UnityEngine;

public class pre_close : MonoBehaviour {
    public GameObject pre_screen;

    bool open;
	// Use this for initialization
	void Start () {
        pre_screen.SetActive(false);
        // Because the object is kept across scene loads, the same key handling and open state
        // serve every scene.
        DontDestroyOnLoad(gameObject);
    }
	
	// Update is called once per frame
	void Update () {
        //limit
        if (PlayerPrefs.GetInt("limit_preclose") == 1) return;

        // open tracks whether the screen is showing, so the same keys toggle it.
        if (Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.Home) || Input.GetKeyDown(KeyCode.Escape)) {
            //If pre-close screen is out
            if (!open) {
                //IAS plugin
                IAS_Manager.Instance.ResetBackscreenBanners();
                pre_screen.SetActive(true);
                open = true;

                //some stuff in the gameplay scene
                if (Application.loadedLevel == 3) {
                    if (GameObject.Find("GUI").GetComponent<Gameplay_menu_control>().camera_ob.activeInHierarchy) {
                        GameObject.Find("GUI").GetComponent<Gameplay_menu_control>().camera_ob.SetActive(false);
                    }
                }
                // With timeScale at 0, time-scaled updates stop while the screen is shown.
                Time.timeScale = 0;
            }
            else {
                pre_screen.SetActive(false);
                open = false;
                // Time resumes only when the Screen preference is 1; otherwise timeScale stays at
                // 0 after the screen closes.
                if (PlayerPrefs.GetInt("Screen") == 1) {
                    Time.timeScale = 1;
                    if (Application.loadedLevel == 3) {
                        if (!GameObject.Find("GUI").GetComponent<Gameplay_menu_control>().camera_ob.activeInHierarchy) {
                            GameObject.Find("GUI").GetComponent<Gameplay_menu_control>().camera_ob.SetActive(true);
                        }
                    }
                }
            }
        }
	}
    
    //buttons for pre-screen

    public void yes_btn() {
        Application.Quit();
    }

    /// <summary>
    /// Closes the screen by the same steps as a second key press, including the Screen check before
    /// time resumes.
    /// </summary>
    public void no_btn() {
        pre_screen.SetActive(false);
        open = false;
        if (PlayerPrefs.GetInt("Screen") == 1) {
            Time.timeScale = 1;
            if (Application.loadedLevel == 3) {
                if (!GameObject.Find("GUI").GetComponent<Gameplay_menu_control>().camera_ob.activeInHierarchy) {
                    GameObject.Find("GUI").GetComponent<Gameplay_menu_control>().camera_ob.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Opens the game's store listing in the browser.
    /// </summary>
    public void rate_btn() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.citycrimesimulator");
    }
}
