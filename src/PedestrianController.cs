/*
 * Drives a pedestrian's walk from traffic-AI output. Start registers two callbacks on the sibling
 * TSTrafficAI, and the steering callback stores direction. Update then passes speed and a scaled
 * angle to Locomotion.
 */
using UnityEngine;

public class PedestrianController : MonoBehaviour
{
    Locomotion locomotion;

    protected Animator animator;

	public float direction;
    Rigidbody body;
	public float speed = 7.0f;

    void Start()
    {
        body = GetComponent<Rigidbody>();

        animator = GetComponent<Animator>();

        locomotion = new Locomotion(animator);


        TSTrafficAI ai = GetComponent<TSTrafficAI>();
        // GetComponent must find a TSTrafficAI on this object here, or these assignments throw a
        // NullReferenceException.
        ai.OnUpdateAI = OnAIUpdate;
        ai.UpdateCarSpeed = UpdateSpeed;
    }

    void UpdateSpeed(out float carSpeed)
    {
        // Only the world-space z velocity is reported, so motion along x reads as zero speed.
        carSpeed = body.velocity.z;
    }

    void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
    {
        direction = steering;
    }
    void Update()
    {
		if (animator) {

			// This re-freezes rotation whenever something else has changed the constraints,
			// including the FreezeAll that ped_control.die sets, once this component is
			// re-enabled.
			if(body.constraints != RigidbodyConstraints.FreezeRotation){
				body.constraints = RigidbodyConstraints.FreezeRotation;
			}

            // Steering becomes an angle: a steering of 1 gives 45 and -0.5 gives -22.5.
            locomotion.Do(speed, 45.0f * direction);		
		}
    }
}
