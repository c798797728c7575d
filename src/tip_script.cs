using UnityEngine;
using UnityEngine.UI;
public class tip_script : MonoBehaviour {
    //to be displayed on the splash-screen
    public Text tipTXT;

    public string[] list_of_tips;
	void Start () {
        //random number
        int y = Random.Range(0, list_of_tips.Length);

        // list_of_tips must not be empty, or the index is out of range.
        tipTXT.text = "" + list_of_tips[y];
	}

	void Update () {

	}
}
