/*
 * On start, removes the virtual axes lookV, lookH, moveV and moveH from CrossPlatformInputManager
 * if they are registered. This way no earlier registration of these names remains for controls
 * that register them again.
 */
using UnityEngine;

using UnityStandardAssets.CrossPlatformInput;

public class input_reset : MonoBehaviour {

    // LookV lookH moveV moveH
	// Use this for initialization
	void Start () {
        if (CrossPlatformInputManager.AxisExists("lookV"))
        {
            CrossPlatformInputManager.UnRegisterVirtualAxis("lookV");
        }
        if (CrossPlatformInputManager.AxisExists("lookH"))
        {
            CrossPlatformInputManager.UnRegisterVirtualAxis("lookH");
        }
        if (CrossPlatformInputManager.AxisExists("moveV"))
        {
            CrossPlatformInputManager.UnRegisterVirtualAxis("moveV");
        }
        if (CrossPlatformInputManager.AxisExists("moveH"))
        {
            CrossPlatformInputManager.UnRegisterVirtualAxis("moveH");
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
