/*
 * A pickup that acts when a Player-tagged collider enters its trigger. "money" adds 50 to DS money
 * and saves; "health" sets Game_Manager health to 160 rather than adding to it. The pickup is
 * destroyed whatever its type.
 */
using UnityEngine;

public class loot_script : MonoBehaviour {

    public string type;
    public DataSave DS;
	// Use this for initialization
	void Start () {
        DS = GameObject.Find("DataSave").GetComponent<DataSave>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            
            if (type == "money")
            {
                GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("add_money");
                DS.money += 50;
                DS.save_game();
            }

            if (type == "health")
            {
                GameObject.Find("Game_Manager").GetComponent<Game_Manager>().health = 160;
                GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
            }
            Destroy(this.gameObject);
               
        }
    }
}
