/*
 * Reacts to this object's contacts. Entering a trigger named water calls Game_Manager.kill_player
 * with "drown", and hitting a collider tagged Maplimit shows the end-of-world notice on
 * LeavingMsg.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class car_killer : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }


    void OnTriggerEnter(Collider other)
    {

        if (other.transform.name == "water")
        {
            GameObject.Find("Game_Manager").GetComponent<Game_Manager>().kill_player("drown", false);

        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.transform.tag == "Maplimit")
        {
           
            GameObject.Find("LeavingMsg").GetComponent<endoftheworld>().show_msg();
        }
    }
    
}
