using UnityEngine;

//points the driving mission's arrow at its target

public class Arrow_script : MonoBehaviour {
	public Transform target;

	public void assign_arrow(Transform to){
		target = to;
	}
	void Update () {
		if(target){
			transform.LookAt(target);
		}
	}
}
