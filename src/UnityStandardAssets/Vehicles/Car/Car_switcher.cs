/*
 * Holds a car's entry, door, camera point and exits; activate_car_drive and shut_down_car show or
 * hide the camera point, and change_cars turns an AI car into the player's, which needs
 * TSTrafficAI and TSNavigation on it.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car {
//switches a car between the player and the traffic AI
public class Car_switcher : MonoBehaviour {
	public bool fromAI;
	public GameObject entery_point;
	public GameObject Door;
	public CarUserControl CUC;
	public GameObject campoint;
	public Transform[] exit_tr;

	public void activate_car_drive(){
		campoint.SetActive(true);
	}
	public void shut_down_car(){
		campoint.SetActive(false);
		CUC.Active = false;
	}
	public void change_cars(){
		GetComponent<TSTrafficAI>().enabled = false;
		GetComponent<TSNavigation>().enabled = false;
		gameObject.tag = "CAR";
		fromAI = false;
	}
}
}
