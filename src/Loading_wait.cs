using UnityEngine;

public class Loading_wait : MonoBehaviour {

	public Mid_game_Ad MGA;
	public Animator ANI;
	// Use this for initialization
	void Start () {
		ANI.updateMode = AnimatorUpdateMode.UnscaledTime;
	}
	public void reset_loader(){
		Debug.Log("Goedage2 ");
		MGA.reset_loader();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
