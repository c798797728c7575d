/*
 * A camera mode that snaps the camera transform onto a target each update, copying its position
 * and rotation exactly, with no offset or smoothing.
 */
using System;
using UnityEngine;

namespace EVP
{
    [Serializable]
    public class CameraAttachTo : CameraMode
    {
        public Transform attachTarget;


        public override void SetViewConfig(VehicleViewConfig viewConfig)
        {
            attachTarget = viewConfig.driverView;
        }

        public override void Update(Transform self, Transform target, Vector3 targetOffset)
        {
            // The driver view stored by SetViewConfig overrides whatever target is passed in.
            if (attachTarget != null) target = attachTarget;

            if (target == null) return;

            self.position   = target.position;
            self.rotation   = target.rotation;
        }
    
    }
}
