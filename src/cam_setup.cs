/*
 * Holds camera follow values as public fields and has no behavior.
 */
using UnityEngine;

public class cam_setup : MonoBehaviour {

    public float distance;
    public float height;
    public float height_damp;
    public float rot_damp;
    public bool CAR = true;
    
}
