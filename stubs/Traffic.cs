// Plain stand-ins for the traffic system's components (TSTrafficAI, TSNavigation, TSSimpleCar, TSSimpleCar_Wheel).
// The traffic AI does not drive anything: each frame it reports its steering to whoever listens.
using UnityEngine;

public class TSTrafficAI : MonoBehaviour {
	public delegate void UpdateAI(float steering, float brake, float throttle, bool isUpSideDown);
	public delegate void CarSpeed(out float carSpeed);
	public UpdateAI OnUpdateAI;
	public CarSpeed UpdateCarSpeed;
	public float steering;
	public float speed;

	void Update() {
		if (UpdateCarSpeed != null) UpdateCarSpeed(out speed);
		if (OnUpdateAI != null) OnUpdateAI(steering, 0, 1, false);
	}
}

public class TSNavigation : MonoBehaviour { }

public class TSSimpleCar : MonoBehaviour {
	public bool crashed;
}

public class TSSimpleCar_Wheel : MonoBehaviour {
	public float compression;
	public float AntiRollBarForce;
}
