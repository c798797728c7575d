using UnityEngine;

//holds the player's animator

public class Animation_control : MonoBehaviour {
	public Animator ANI;
}
