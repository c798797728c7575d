/*
 * Shows a turn-around notice on two texts and clears both three seconds later through a coroutine.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class endoftheworld : MonoBehaviour {

    public Text notice1;
    public Text notice2;

	// Use this for initialization
	void Start () {
        notice1.text = string.Empty;
        notice2.text = string.Empty;
	
	}
	

    public void show_msg()
    {
        notice1.text = "You reached the end of the world , turn around";
        notice2.text = "You reached the end of the world , turn around";
        // Each call starts its own timer, so if the notice is shown again within three seconds,
        // the earlier timer clears it early.
        StartCoroutine(wait_to_unshow(3));
    }

    IEnumerator wait_to_unshow(float secs)
    {
        yield return new WaitForSeconds(secs);

        notice1.text = string.Empty;
        notice2.text = string.Empty;
    }
	// Update is called once per frame
	void Update () {
	
	}
}
