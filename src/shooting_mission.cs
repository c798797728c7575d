using UnityEngine;

//handles the shooting mission

public class shooting_mission : MonoBehaviour {
    //thug_spawners that are located in the map
    public Thug_spawner[] Sp;
	void Start () {
	
	}
    //start the shooting mission
    public void start_mission() {
        //start shooting AI
        foreach (Thug_spawner S in Sp) {
            // Every spawner in Sp starts, and an empty array starts nothing.
            S.start_mission();
        }
    }

	void Update () {
	
	}
}
