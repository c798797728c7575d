/*
 * Trigger-zone marker that reacts when an object tagged Player enters or leaves it, routing on the
 * becon_type string. Mission beacons go to MissionControl, Investment beacons build their text
 * through change_info, and other types go straight to the becon_event_handler. Investment text
 * depends on the per-property flags in the shared DataSave. accept_investment flags the beacon and
 * starts the sibling property_script. DS and PRS are looked up in Start, so change_info and
 * accept_investment rely on Start having run.
 */
using UnityEngine;

public class Becon_setup : MonoBehaviour {
	public string becon_type;
	public int mission_index;
	//______________
	public string desc;
	public string desc2;

	//_____________
	//mission setup
	public int reward;
	public int thugs_to_kill;
	public float seconds_left;
	//_____________
	public string mode;

	public becon_event_handler BEH;
	public MissionControl MC;

	//Investment setup
	public int investment_num;
	public int investment_price;
	public int investment_earning;

	public DataSave DS;
	public bool active_investment = false;

	public property_script PRS;
	void Start () {
		PRS = GetComponent<property_script>();
		DS = GameObject.Find("DataSave").GetComponent<DataSave>();
	}
	void Update () {
	
	}
	void OnTriggerEnter (Collider other) {
		if(other.transform.tag == "Player"){
			if(becon_type == "Mission"){
				MC.show_mission(mode,desc,reward,thugs_to_kill,seconds_left,mission_index);
			}else if(becon_type == "Investment"){
				change_info();
			}else{
				BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc);
			}
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("open_mission");
			
		}
	}
	/// <summary>
	/// Investment beacons fall into the else branch here, so their message is closed through BEH
	/// just like generic types.
	/// </summary>
	void OnTriggerExit (Collider other) {
		if(other.transform.tag == "Player"){
			if(becon_type == "Mission"){
				MC.hide_msg();
			}else{
				BEH.hide_msg();
			}
			GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("close_mission");

		}
	}
	public void accept_investment(){
		active_investment = true;
		change_info();
		PRS.activate();
	}
	/// <summary>
	/// Shows desc2 when the DataSave flag among p1..p6 that matches investment_num is 1, and desc
	/// otherwise; for example, investment_num 3 with DS.p3 == 1 shows desc2. Values outside 1..6
	/// show nothing.
	/// </summary>
	public void change_info(){
		if(becon_type == "Investment"){
			if(investment_num == 1){
				if(DS.p1 == 1){
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc2);
				}else{
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc);
				}
				
			}
			if(investment_num == 2){
				if(DS.p2 == 1){
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc2);
				}else{
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc);
				}
			}
			if(investment_num == 3){
				if(DS.p3 == 1){
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc2);
				}else{
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc);
				}
			}
			if(investment_num == 4){
				if(DS.p4 == 1){
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc2);
				}else{
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc);
				}
			}
			if(investment_num == 5){
				if(DS.p5 == 1){
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc2);
				}else{
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc);
				}
			}
			if(investment_num == 6){
				if(DS.p6 == 1){
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc2);
				}else{
					BEH.show_msg(GetComponent<Becon_setup>(),becon_type,desc);
				}
			}
		}
	}

	 			
}
