/*
 * Each frame picks the death panel from the PlayerPrefs int "drown". A value of 1 shows the
 * drowning panel; any other value, including 0 for a missing key, shows the normal one.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class deas_screen : MonoBehaviour {

    public GameObject dead_normal;
    public GameObject dead_drown;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.GetInt("drown") == 1)
        {
            dead_normal.SetActive(false);
            dead_drown.SetActive(true);
        }
       
        else
        {
            dead_normal.SetActive(true);
            dead_drown.SetActive(false);
        }
	
	}
}
