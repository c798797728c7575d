/*
 * Tracks health on a killable object; when damage brings it to zero or below, it spawns a prefab
 * chosen by object_type and deactivates the object.
 */
using UnityEngine;

public class Target_script : MonoBehaviour {

    public int health;
	public string object_type;
	public GameObject explosion;
	public GameObject money;
	public GameObject effect;

	// Use this for initialization
	void Start () {


	
	}
	
	public void deal_damage(int amount){
		health -= amount;
		// Health is not clamped, so any later call while it stays at or below zero runs Kill
		// again.
		if(health <= 0){
			Kill ();
		}
	}
	public void Kill(){
		// The checks are independent, so a type matching none of these strings spawns nothing and
		// is only deactivated.
		if(object_type == "car"){
			Instantiate(explosion,transform.position,transform.rotation);
		}
		if(object_type == "pedesrian"){
			Instantiate(money,transform.position,transform.rotation);
		}
		if(object_type == "police"){
			Instantiate(money,transform.position,transform.rotation);
		}
		if (object_type == "thug") {
			Instantiate(money,transform.position,transform.rotation);
        }
		if (object_type == "destructable") {
			Instantiate(effect,transform.position,transform.rotation);
		}
		if (object_type == "explosive") {
			Instantiate(explosion,transform.position,transform.rotation);
		}
		gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () {


	}
}
