using UnityEngine;

public class Button_animation : MonoBehaviour {
	//Editor
	public float min_size;
	public float max_size;
	public float speed;
	//inner
	bool going_up = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(going_up){
			speed = 1;
			if(transform.localScale.x >= max_size){
				going_up = false;
			}

		}else{

			speed = -1;
			if(transform.localScale.x <= min_size){
				going_up = true;
			}
		}

		transform.localScale = new Vector3(transform.localScale.x+speed*Time.deltaTime,transform.localScale.y+speed*Time.deltaTime,transform.localScale.z+speed*Time.deltaTime);
	}
}
