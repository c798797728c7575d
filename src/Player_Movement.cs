/*
 * Moves its object each frame by the moveH and moveV axes times speed and deltaTime unless frozen;
 * die and drown freeze it and fire an animator trigger through Animation_control.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

//walks the player with the move joystick

public class Player_Movement : MonoBehaviour {
	public Animation_control ANI;
	public bool freeze;
	public GameObject player_disable;
	public float speed = 5;

	void Update () {
		if(!freeze){
			transform.Translate(new Vector3(CrossPlatformInputManager.GetAxis("moveH"),0,CrossPlatformInputManager.GetAxis("moveV")) * speed * Time.deltaTime);
		}
	}
	public void die(){
		freeze = true;
		ANI.ANI.SetTrigger("dying");
	}
	public void drown(){
		freeze = true;
		ANI.ANI.SetTrigger("drowning");
	}
}
