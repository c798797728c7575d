/*
 * Holds the player's money and the unlock flags for cars, w-items and properties, and copies them
 * to and from PlayerPrefs under matching keys. The object survives scene loads, so other scripts
 * find it by name and share one copy. Values reach disk only when save_game is called, and
 * load_game overwrites the fields from disk.
 */
using UnityEngine;

public class DataSave : MonoBehaviour {
	public int money;
	public int car1;
	public int car2;
	public int car3;
	public int car4;
	public int car5;
	public int car6;
	public int car7;
	public int car8;
	public int car9;

	/// <summary>
	/// Stored under the key w1, not we1.
	/// </summary>
	public int we1;
	public int w2;
	public int w3;
	public int w4;
	public int w5;
	public int w6;
	public int w7;

	public int p1;
	public int p2;
	public int p3;
	public int p4;
	public int p5;
	public int p6;


	// Use this for initialization
	void Start () {
		// Keeps this object and its in-memory values alive across the Application.LoadLevel calls
		// made by other scripts.
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Keys never written come back as 0, the PlayerPrefs default.
	/// </summary>
	public void load_game(){
		Debug.Log("***************** Loading");
		money = PlayerPrefs.GetInt("money");
		car1 = PlayerPrefs.GetInt("car1");
		car2 = PlayerPrefs.GetInt("car2");
		car3 = PlayerPrefs.GetInt("car3");
		car4 = PlayerPrefs.GetInt("car4");
		car5 = PlayerPrefs.GetInt("car5");
		car6 = PlayerPrefs.GetInt("car6");
		car7 = PlayerPrefs.GetInt("car7");
		car8 = PlayerPrefs.GetInt("car8");
		car9 = PlayerPrefs.GetInt("car9");

		we1 = PlayerPrefs.GetInt("w1");
		w2 = PlayerPrefs.GetInt("w2");
		w3 = PlayerPrefs.GetInt("w3");
		w4 = PlayerPrefs.GetInt("w4");
		w5 = PlayerPrefs.GetInt("w5");
		w6 = PlayerPrefs.GetInt("w6");
		w7 = PlayerPrefs.GetInt("w7");
		p1 = PlayerPrefs.GetInt("p1");
		p2 = PlayerPrefs.GetInt("p2");
		p3 = PlayerPrefs.GetInt("p3");
		p4 = PlayerPrefs.GetInt("p4");
		p5 = PlayerPrefs.GetInt("p5");
		p6 = PlayerPrefs.GetInt("p6");
	}
	public void save_game(){
		Debug.Log("***************** Saving Data");
		PlayerPrefs.SetInt("money",money);
		// Reading money back right after writing it leaves the field equal to what was stored.
		money = PlayerPrefs.GetInt("money");
		PlayerPrefs.SetInt("car1",car1);
		PlayerPrefs.SetInt("car2",car2);
		PlayerPrefs.SetInt("car3",car3);
		PlayerPrefs.SetInt("car4",car4);
		PlayerPrefs.SetInt("car5",car5);
		PlayerPrefs.SetInt("car6",car6);
		PlayerPrefs.SetInt("car7",car7);
		PlayerPrefs.SetInt("car8",car8);
		PlayerPrefs.SetInt("car9",car9);

		PlayerPrefs.SetInt("w1",we1);
		PlayerPrefs.SetInt("w2",w2);
		PlayerPrefs.SetInt("w3",w3);
		PlayerPrefs.SetInt("w4",w4);
		PlayerPrefs.SetInt("w5",w5);
		PlayerPrefs.SetInt("w6",w6);
		PlayerPrefs.SetInt("w7",w7);
		PlayerPrefs.SetInt("p1",p1);
		PlayerPrefs.SetInt("p2",p2);
		PlayerPrefs.SetInt("p3",p3);
		PlayerPrefs.SetInt("p4",p4);
		PlayerPrefs.SetInt("p5",p5);
		PlayerPrefs.SetInt("p6",p6);
	}
	/// <summary>
	/// Writes default values to disk (200 money, w1 and w2 set to 1, everything else 0) and then
	/// calls load_game. The fields match the new defaults only because of that last call.
	/// </summary>
	public void reset_saves(){
		Debug.Log("***************** Reseting Data");
		PlayerPrefs.SetInt("money",200);
		money = PlayerPrefs.GetInt("money");
		PlayerPrefs.SetInt("car1",0);
		PlayerPrefs.SetInt("car2",0);
		PlayerPrefs.SetInt("car3",0);
		PlayerPrefs.SetInt("car4",0);
		PlayerPrefs.SetInt("car5",0);
		PlayerPrefs.SetInt("car6",0);
		PlayerPrefs.SetInt("car7",0);
		PlayerPrefs.SetInt("car8",0);
		PlayerPrefs.SetInt("car9",0);
		
		PlayerPrefs.SetInt("w1",1);
		PlayerPrefs.SetInt("w2",1);
		PlayerPrefs.SetInt("w3",0);
		PlayerPrefs.SetInt("w4",0);
		PlayerPrefs.SetInt("w5",0);
		PlayerPrefs.SetInt("w6",0);
		PlayerPrefs.SetInt("w7",0);
		
		PlayerPrefs.SetInt("p1",0);
		PlayerPrefs.SetInt("p2",0);
		PlayerPrefs.SetInt("p3",0);
		PlayerPrefs.SetInt("p4",0);
		PlayerPrefs.SetInt("p5",0);
		PlayerPrefs.SetInt("p6",0);
		load_game();
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
