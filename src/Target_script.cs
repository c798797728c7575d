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
	
	/// <summary>
	/// Kill runs on every hit that leaves health at zero or below, so later hits call it again.
	/// </summary>
	public void deal_damage(int amount){
		health -= amount;
		if(health <= 0){
			Kill ();
		}
	}
	public void Kill(){
		if(object_type == "car"){
		}
		if(object_type == "pedesrian"){
		}
		if(object_type == "police"){
		}
		if (object_type == "thug") {
        }
		if (object_type == "destructable") {
		}
		if (object_type == "explosive") {
		}
	}
	// Update is called once per frame
	void Update () {


	}
}
