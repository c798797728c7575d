/*
 * Sets blocked while any city-tagged collider stays inside this trigger and clears it when one
 * leaves. player_sensor picks a branch, but both branches make the same test.
 */
using UnityEngine;

public class collider_check : MonoBehaviour {
    public bool blocked;
    public bool player_sensor;
	// Use this for initialization
	void Start () {
	
	}
	
    void OnTriggerStay(Collider other)
    {
        if(player_sensor)
        {
            if (other.transform.tag == "city")
            {
                blocked = true;

            }
        }
       else
        {
            if (other.transform.tag == "city")
            {
                blocked = true;

            }
        }
        
    }
    /// <summary>
    /// With two overlapping city colliders, leaving one clears blocked even though the other
    /// remains, until the next OnTriggerStay sets it again.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (player_sensor)
        {
            if (other.transform.tag == "city")
            {
                blocked = false;

            }
        }
        else
        {
            if ( other.transform.tag == "city")
            {
                blocked = false;

            }

        }
        
    }

    // Update is called once per frame
    void Update () {
	
	}
}
