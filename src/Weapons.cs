/*
 * Manages the player's weapon slots: it picks a weapon, shows its sprite, pushes its damage and
 * fire rate to the gun controller and sets animator pose flags. Slot 0 means unarmed and slot i
 * selects weapons[i-1]; choose_weapon with 10 stands for unarmed. Ownership flags are refreshed
 * every frame from the save data, and the armed flag decides both the pose and whether the gun may
 * fire.
 */
using UnityEngine;

public class Weapons : MonoBehaviour {

	public GameObject[] weapons;
	public string[] weapon_type;
	public int[] weapon_dmg;

	public GameObject current_weapon;
	public string current_type;
	public int current_dmg;

	public Animation_control ANI;
	public gun_control GC;


	public GameObject current_muzzle;

	private bool armed = false;
	private bool melee_active = false;
	private bool rifle_active = false;

	public GameObject next_btn;
	public GameObject prev_btn;

	public UnityEngine.UI.Image weapon_chosen;
	public UnityEngine.UI.Image weapon_chosen2;
	public Sprite[] weapons_sprites;

	public int[] weapons_owned;
	public float[] fire_rate;

	public Sprite r_on;
	public Sprite r_off;
	public Sprite l_on;
	public Sprite l_off;
	public UnityEngine.UI.Image r_sprite;
	public UnityEngine.UI.Image l_sprite;

	public DataSave DS;

	public int weapon_selected = 0;
	public float current_fire_rate;

	public Cam_pivot_script CPS;
	private bool equiped;

	void Start () {
		DS = GameObject.Find ("DataSave").GetComponent<DataSave> ();
		current_dmg = 3;
		assign_sprite (weapon_selected);
		current_type = "unarmed";
		// Starts unarmed regardless of weapon_selected, while the sprite already shows the
		// selected slot.
		choose_weapon (10);
	}
	public void select_weapon(){
		if (weapon_selected != 0) {
			choose_weapon (weapon_selected-1);
		} else {
			choose_weapon (10);
		}
	}
	public void next_weapon(){
		int pos = weapon_selected + 1;
		int slot = 0;
		// Takes the first owned slot above the current one, or falls back to slot 0 if there is
		// none; for example, from slot 2 with slot 3 owned, slot 3 is chosen, which selects
		// weapons[2].
		for (int i = pos; i < weapons_owned.Length; i++) {
			if(slot == 0){
				if(weapons_owned[i] == 1){
					slot = i;
				}
			}
		}
		weapon_selected = slot;
		assign_sprite(weapon_selected);
		select_weapon ();
	}
	public void prev_weapon(){
		// From slot 0, pos is -1, so the loop is skipped and slot 0 stays.
		int pos = weapon_selected - 1;
		int slot = 0;

		// Searches down to slot 1, falling back to 0.
		for (int i = pos; i > 0; i--) {
			if(slot == 0){
				if(weapons_owned[i] == 1){
					slot = i;
				}
			}
		}
		weapon_selected = slot;
		assign_sprite(weapon_selected);
		select_weapon ();
	}
	public void assign_sprite(int num){
		// num is a slot index, so weapons_sprites needs one entry per slot, including 0.
		weapon_chosen.sprite = weapons_sprites [num];
		weapon_chosen2.sprite = weapons_sprites [num];
	}
	/// <summary>
	/// Toggles between all pose flags cleared and the pose for current_type; Update copies
	/// armed to GC.read_to_shoot.
	/// </summary>
	public void equip_switch(){
		if (armed) {
			ANI.ANI.SetBool ("melee", false);
			ANI.ANI.SetBool ("with_weapon", false);
			ANI.ANI.SetBool ("pistol", false);
			ANI.ANI.SetBool ("rifle", false);

			armed = false;
		} else {
			if(current_type == "melee"){
				ANI.ANI.SetBool ("melee", true);
				ANI.ANI.SetBool ("with_weapon", true);
				ANI.ANI.SetBool ("pistol", false);
				ANI.ANI.SetBool ("rifle", false);
			}
			if(current_type == "unarmed"){
				ANI.ANI.SetBool ("melee", true);
				ANI.ANI.SetBool ("with_weapon", false);
				ANI.ANI.SetBool ("pistol", false);
				ANI.ANI.SetBool ("rifle", false);
			}
			if(current_type == "rifle"){
				ANI.ANI.SetBool ("melee", false);
				ANI.ANI.SetBool ("with_weapon", false);
				ANI.ANI.SetBool ("pistol", false);
				ANI.ANI.SetBool ("rifle", true);
			}
			if(current_type == "pistol"){
				ANI.ANI.SetBool ("melee", false);
				ANI.ANI.SetBool ("with_weapon", false);
				ANI.ANI.SetBool ("pistol", true);
				ANI.ANI.SetBool ("rifle", false);
			}
			armed = true;
		}
	}
	public void Arm_n_shoot(){
		// Unlike equip_switch, this always ends armed with the current type's pose.
		if(current_type == "melee"){
			ANI.ANI.SetBool ("melee", true);
			ANI.ANI.SetBool ("with_weapon", true);
			ANI.ANI.SetBool ("pistol", false);
			ANI.ANI.SetBool ("rifle", false);
		}
		if(current_type == "unarmed"){
			ANI.ANI.SetBool ("melee", true);
			ANI.ANI.SetBool ("with_weapon", false);
			ANI.ANI.SetBool ("pistol", false);
			ANI.ANI.SetBool ("rifle", false);
		}
		if(current_type == "rifle"){
			ANI.ANI.SetBool ("melee", false);
			ANI.ANI.SetBool ("with_weapon", false);
			ANI.ANI.SetBool ("pistol", false);
			ANI.ANI.SetBool ("rifle", true);
		}
		if(current_type == "pistol"){
			ANI.ANI.SetBool ("melee", false);
			ANI.ANI.SetBool ("with_weapon", false);
			ANI.ANI.SetBool ("pistol", true);
			ANI.ANI.SetBool ("rifle", false);
		}
			armed = true;
	}
	public void lower_weapon(){

		ANI.ANI.SetBool ("melee", false);
		ANI.ANI.SetBool ("with_weapon", false);
		ANI.ANI.SetBool ("pistol", false);
		ANI.ANI.SetBool ("rifle", false);
		armed = false;
	}
	public void choose_weapon(int num){


		// All weapon objects are hidden first so that only the chosen one is shown at the end.
		foreach (GameObject cur_weapon in weapons) {
			cur_weapon.SetActive(false);
		}
		Debug.Log (num);
		if (num == 10) {
			current_weapon = null;
			current_type = "unarmed";
			current_dmg = 3;
			current_fire_rate = 0;
		} else {
			current_type = weapon_type [num];
			current_weapon = weapons [num];
			current_dmg = weapon_dmg [num];
			current_weapon.SetActive(false);

			current_fire_rate = fire_rate [num];
		}
		GC.shooting_rate = current_fire_rate;
		GC.reset_weapon ();
		// Two toggles leave armed as it was but rebuild the pose: if armed, the flags clear and
		// are then set for the new type; if not, they are set and then cleared.
		equip_switch ();
		equip_switch ();
		if (num != 10) {
			weapons [num].SetActive (true);
			// The muzzle is looked up by name only after activation, since GameObject.Find only
			// returns active objects.
			current_muzzle = GameObject.Find ("PlayerMuzzle_ob");
			GC.muzzle_light = current_muzzle;
		}
	}
	
	// Update is called once per frame
	void Update () {
		GC.read_to_shoot = armed;
		// Slots 0 and 8 are always owned and the others mirror save flags, so the array needs at
		// least nine entries.
		weapons_owned [0] = 1;
		weapons_owned [1] = DS.we1;
		weapons_owned [2] = DS.w2;
		weapons_owned [3] = DS.w3;
		weapons_owned [4] = DS.w4;
		weapons_owned [5] = DS.w5;
		weapons_owned [6] = DS.w6;
		weapons_owned [7] = DS.w7;
		weapons_owned [8] = 1;
	
	}
}
