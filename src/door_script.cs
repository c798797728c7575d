using UnityEngine;

public class door_script : MonoBehaviour {

    //Misc
    public Animator door_ani;
    
	// Use this for initialization
	void Start () {
	
	}
	
    //Opens door kung na press ung open door btn
    public void open()
    {
        door_ani.SetTrigger("open_door");
    }

    public void close()
    {
       
    }
	// Update is called once per frame
	void Update () {
	
	}
}
