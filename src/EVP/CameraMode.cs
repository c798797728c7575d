/*
 * A base camera mode whose virtual hooks do nothing, so subclasses override only the steps they
 * need; most hooks receive the camera transform, target and offset.
 */
using UnityEngine;

namespace EVP
{
	public class CameraMode
	{

		public virtual void SetViewConfig (VehicleViewConfig viewConfig)
		{

		}

		public virtual void Initialize (Transform self)
		{
		}

		public virtual void OnEnable (Transform self, Transform target, Vector3 targetOffset)
		{
		}

		public virtual void Reset (Transform self, Transform target, Vector3 targetOffset)
		{
		}

		public virtual void Update (Transform self, Transform target, Vector3 targetOffset)
		{
		}

		public virtual void OnDisable (Transform self, Transform target, Vector3 targetOffset)
		{
		}

		public static float GetInputForAxis (string axisName)
		{
			// An unset axis name reads as zero instead of being passed to Input.GetAxis.
			return (string.IsNullOrEmpty (axisName)) ? 0f : Input.GetAxis (axisName);
		}
	}
}
