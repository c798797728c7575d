using UnityEngine;
using UnityEngine.UI;
public class tip_script : MonoBehaviour {
    //to be displayed on the splash-screen
    public Text tipTXT;

    public string[] list_of_tips;
	void Start () {
        //random number
        int index = Random.Range(0, list_of_tips.Length);

        // list_of_tips must not be empty, or the index is out of range.
        tipTXT.text = "" + list_of_tips[index];
	}

	void Update () {

	}
}
