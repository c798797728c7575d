/*
 * Each frame, changes the SmoothFollow height by the lookV axis value with its sign reversed,
 * divided by 3, and holds it between min_height and max_height.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Utility;

public class look_control : MonoBehaviour {

    public SmoothFollow SF;
    public float current_height;
    public float max_height;
    public float min_height;
	// Use this for initialization
	void Start () {
        current_height = SF.height;
	}
	
	// Update is called once per frame
	void Update () {
        float changer = (-1*CrossPlatformInputManager.GetAxis("lookV"))/3;
        // The range is checked before adding, so one frame can carry the height past a limit and
        // the next frame snaps it back. Example: height 5, max 5 and lookV -3 give 6, then 5.
        if(SF.height <= max_height && SF.height >= min_height)
        {
            SF.height = SF.height + changer;
        }
       
       else
        {
            if(SF.height + changer > max_height)
            {
              
                SF.height = max_height;
            }
            if (SF.height - changer < min_height)
            {
                SF.height = min_height;
            }
        }
    }
}
