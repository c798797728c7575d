// Plain stand-ins for bought assets the scripts use: the minimap's items (NJGMapItem), the pedestrians'
// locomotion helper, the vehicle camera's view config (EVP) and the muzzle flash.
using System.Collections;
using UnityEngine;

public class NJGMapItem : MonoBehaviour {
	public int type;
}

public class Locomotion {
	Animator animator;
	public Locomotion(Animator animator) { this.animator = animator; }
	public void Do(float speed, float direction) {
		animator.SetFloat("Speed", speed);
		animator.SetFloat("Direction", direction);
	}
}

namespace EVP {
	public class VehicleViewConfig : MonoBehaviour {
		public Transform driverView;
	}
}

// Shows its flash object for a moment on each shot.
public class MuzzleFlash : MonoBehaviour {
	public GameObject flash;

	public void Shoot() {
		if (!flash) return;
		flash.SetActive(true);
		StartCoroutine(hide());
	}
	IEnumerator hide() {
		yield return new WaitForSeconds(0.05f);
		flash.SetActive(false);
	}
}
