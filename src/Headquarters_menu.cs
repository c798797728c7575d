/*
 * Lets the player pick one of nine cars from a headquarters menu. Each frame it shows either the
 * yes or the no object for every car, based on whether that car's DataSave flag equals 1.
 * select_car spawns a car only when its flag is 1. DS is looked up by name in Start, so both
 * Update and select_car need an object named DataSave in the scene; CC and GMC must be assigned in
 * the Inspector.
 */
using UnityEngine;

public class Headquarters_menu : MonoBehaviour {


	/// <summary>
	/// Paired indicators per car: _yes is active when the car's DataSave flag is 1 and _no
	/// otherwise, so after each Update exactly one of every pair is visible.
	/// </summary>
	public GameObject car1_yes,car1_no,car2_yes,car2_no,car3_yes,car3_no,car4_yes,car4_no,car5_yes,car5_no;
	public GameObject car6_yes,car6_no,car7_yes,car7_no,car8_yes,car8_no,car9_yes,car9_no;
	public DataSave DS;
	public Cars_container CC;
	public Gameplay_menu_control GMC;
	// Use this for initialization
	void Start () {
		// Overwrites any Inspector value. If no object named DataSave exists, Find returns null
		// and GetComponent throws here, leaving DS unset for Update.
		DS = GameObject.Find("DataSave").GetComponent<DataSave>();


	
	}
	
	/// <summary>
	/// num is a car number from 1 to 9; any other value, or a car whose flag is not exactly 1, does
	/// nothing. Example: select_car(3) with DS.car3 == 1 calls spawn_car(3), closes the menu with
	/// change_menu("none"), then plays the confirm sound, in that order.
	/// </summary>
	public void select_car(int num){

		if(num == 1){
			if(DS.car1 == 1){
				CC.spawn_car(num);
				GMC.change_menu("none");
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			}
		}
		if(num == 2){
			if(DS.car2 == 1){
				CC.spawn_car(num);
				GMC.change_menu("none");
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			}
		}
		if(num == 3){
			if(DS.car3 == 1){
				CC.spawn_car(num);
				GMC.change_menu("none");
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			}
		}
		if(num == 4){
			if(DS.car4 == 1){
				CC.spawn_car(num);
				GMC.change_menu("none");
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			}
		}
		if(num == 5){
			if(DS.car5 == 1){
				CC.spawn_car(num);
				GMC.change_menu("none");
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			}
		}
		if(num == 6){
			if(DS.car6 == 1){
				CC.spawn_car(num);
				GMC.change_menu("none");
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			}
		}
		if(num == 7){
			if(DS.car7 == 1){
				CC.spawn_car(num);
				GMC.change_menu("none");
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			}
		}
		if(num == 8){
			if(DS.car8 == 1){
				CC.spawn_car(num);
				GMC.change_menu("none");
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			}
		}
		if(num == 9){
			if(DS.car9 == 1){
				CC.spawn_car(num);
				GMC.change_menu("none");
				GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		//CARS 1
		if(DS.car1 == 1){
			// Re-evaluated every frame, so a change to a DataSave flag shows on the next frame
			// without any explicit refresh call.
			car1_yes.SetActive(true);
			car1_no.SetActive(false);
		}else{
			car1_yes.SetActive(false);
			car1_no.SetActive(true);
		}
		//CARS 2
		if(DS.car2 == 1){
			car2_yes.SetActive(true);
			car2_no.SetActive(false);
		}else{
			car2_yes.SetActive(false);
			car2_no.SetActive(true);
		}
		//CARS 3
		if(DS.car3 == 1){
			car3_yes.SetActive(true);
			car3_no.SetActive(false);
		}else{
			car3_yes.SetActive(false);
			car3_no.SetActive(true);
		}
		//CARS 4
		if(DS.car4 == 1){
			car4_yes.SetActive(true);
			car4_no.SetActive(false);
		}else{
			car4_yes.SetActive(false);
			car4_no.SetActive(true);
		}
		//CARS 5
		if(DS.car5 == 1){
			car5_yes.SetActive(true);
			car5_no.SetActive(false);
		}else{
			car5_yes.SetActive(false);
			car5_no.SetActive(true);
		}
		//CARS 6
		if(DS.car6 == 1){
			car6_yes.SetActive(true);
			car6_no.SetActive(false);
		}else{
			car6_yes.SetActive(false);
			car6_no.SetActive(true);
		}
		//CARS 7
		if(DS.car7 == 1){
			car7_yes.SetActive(true);
			car7_no.SetActive(false);
		}else{
			car7_yes.SetActive(false);
			car7_no.SetActive(true);
		}
		//CARS 8
		if(DS.car8 == 1){
			car8_yes.SetActive(true);
			car8_no.SetActive(false);
		}else{
			car8_yes.SetActive(false);
			car8_no.SetActive(true);
		}
		//CARS 9
		if(DS.car9 == 1){
			car9_yes.SetActive(true);
			car9_no.SetActive(false);
		}else{
			car9_yes.SetActive(false);
			car9_no.SetActive(true);
		}
	}
}
