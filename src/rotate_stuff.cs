using UnityEngine;

//rotates mission related stuff

public class rotate_stuff : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
        // Scaling by deltaTime gives 20 degrees per second about Y, whatever the frame rate.
        transform.Rotate(0, 20 * Time.deltaTime, 0);
	}
}
