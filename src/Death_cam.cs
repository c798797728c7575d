/*
 * Handles the player's death: it hides the listed objects, then either swaps to a second camera
 * and audio listener that drift backwards and slow to a stop, or goes straight to the dead menu.
 */
using UnityEngine;

public class Death_cam : MonoBehaviour {
	//editor
	public Camera main_cam;
	public Camera death_cam;
	public bool animate;
	public float speed;
	public float slow_down_ratio;
	//scripts
	public Gameplay_menu_control GMC;
	//audiolisteners
	public AudioListener AS;
	public AudioListener AS2;

	public GameObject[] things_to_disable;
	// Use this for initialization
	void Start () {
		main_cam.enabled = true;
		death_cam.enabled = false;
		AS.enabled = false;
		AS2.enabled = true;
	}
	public void activate_death_cam(bool use_cam){
		//make sure the player is gone
		foreach(GameObject thing in things_to_disable){
			thing.SetActive(false);
		}
		if(use_cam){
			main_cam.enabled = false;
			death_cam.enabled = true;
			AS.enabled = true;
			AS2.enabled = false;
			animate = true;
		}else{
			ready_restart();
		}
	}
	public void ready_restart(){
		GMC.change_menu("dead");
	}
	// Update is called once per frame
	void Update () {
		if(animate){
			transform.Translate (Vector3.back * speed * Time.deltaTime);
			// Speed drops by a fixed amount per frame, not per second; speed 10 with a ratio of
			// 0.5 stops after 20 frames and then opens the dead menu.
			speed -= slow_down_ratio;
			if(speed <= 0){
				animate = false;
				ready_restart();

			}
		}
	}
}
