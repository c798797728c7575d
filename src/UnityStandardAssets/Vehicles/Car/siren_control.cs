/*
 * Runs a siren. switch_lights turns it on or off and starts or stops the audio, and while it is
 * active Update alternates light1 and light2 every speed seconds. Whenever CUC reports the player
 * inactive, everything is forced off.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car {
public class siren_control : MonoBehaviour {
    public bool activated;

    public float speed;

    public GameObject light1;
    public GameObject light2;

    public AudioSource AS;

    float timer;
    bool blue;
    public CarUserControl CUC;
	void Start () {
        activated = false;
        light1.SetActive(false);
        light2.SetActive(false);
        // timer counts down from speed, and each time it reaches zero the lit light swaps, so
        // speed is the time each light stays on.
        timer = speed;
    }

    public void switch_lights() {
        // Calls are ignored while this object is inactive in the hierarchy.
        if (!gameObject.activeInHierarchy) return;
        if (activated) {
            activated = false;
            light1.SetActive(false);
            light2.SetActive(false);
            AS.Stop();
            timer = speed;
        }
        else {
            // Both lights stay off until the timer first runs out, so with speed 0.5 the first
            // light appears half a second after activation.
            activated = true;
            AS.Play();
        }
    }

    void Update() {

        if (activated) {
            timer -= Time.deltaTime;
            //lights timer
            
            if (blue) {
                if (timer <= 0) {
                    //red
                    blue = false;
                    timer = speed;
                    light1.SetActive(true);
                    light2.SetActive(false);
                }
            }
            else {
                if (timer <= 0) {
                    //blue
                    light1.SetActive(false);
                    light2.SetActive(true);
                    
                    blue = true;
                    timer = speed;
                }
            }
        }

        //stop displaying lights when player gets out of the car
        if (!CUC.Active) {
            activated = false;
            light1.SetActive(false);
            light2.SetActive(false);
            AS.Stop();
            timer = speed;
        }
    }
}
}
