// Plain stand-ins for Unity's standard assets: cross-platform input with its virtual joystick axes, the
// smooth-follow camera and the car's user control.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput {
	public static class CrossPlatformInputManager {
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
		public static bool AxisExists(string name) { return axes.ContainsKey(name); }
		public static void UnRegisterVirtualAxis(string name) { axes.Remove(name); }
		// Holds an axis at a value, as a joystick held by a finger does.
		public static void SetAxis(string name, float value) { axes[name] = value; }
	}

	public class Joystick : MonoBehaviour {
		public string horizontalAxisName = "moveH";
		public string verticalAxisName = "moveV";
		public void reset() {
			CrossPlatformInputManager.SetAxis(horizontalAxisName, 0);
			CrossPlatformInputManager.SetAxis(verticalAxisName, 0);
		}
	}
}

namespace UnityStandardAssets.Utility {
	// Keeps the camera behind its target and above it, looking the way the target looks; a new target takes the
	// distance and height that Cam_pivot_script saved for it.
	public class SmoothFollow : MonoBehaviour {
		public Transform target;
		public float distance = 10;
		public float height = 5;
		Transform followed;

		void LateUpdate() {
			if (!target) return;
			if (target != followed) {
				followed = target;
				distance = PlayerPrefs.GetFloat("dist");
				height = PlayerPrefs.GetFloat("height");
			}
			transform.position = target.position - target.forward * distance + Vector3.up * height;
			transform.rotation = target.rotation;
		}
	}
}

namespace UnityStandardAssets.Vehicles.Car {
	public class CarUserControl : MonoBehaviour {
		public bool Active;
	}
}
