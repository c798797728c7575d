/*
 * While the fire button is held, Update counts SR down and calls shoot each time it reaches zero.
 * shoot raycasts from the view centre to damage any Health_script it hits, scares pedestrians and
 * sets the crosshair sprite. Ammo for weapons 4 to 8 is kept in bullets_count as counters that
 * start at -220 and rise with each shot. Lower weapons read -220 every frame, so they never run
 * dry. Reload waits three seconds and sets the counter back to -220, and the ammo bar follows the
 * counter.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class gun_control : MonoBehaviour {

    //Misc images and variables
    public Image Pointer;
    public Sprite not_shooting_s;
    public Sprite shooting_s;
    public Sprite shooting_hitting_s;
    public GameObject muzzle_light;

    //Misc Sounds
    public AudioClip shot_s;
    public AudioClip empty_s;
    public AudioClip reloading_s;
    public AudioSource shooting_as;
    

    //Misc bool and raycasters
    public bool currently_shooting;
    public Camera camera;
    public GameObject bullet_hole1;
    public GameObject bullet_hole2;
    public GameObject bullet_hole3;
    private GameObject BH;
    /// <summary>
    /// Seconds left before the crosshair returns to not_shooting_s; shoot sets it to 0.7.
    /// </summary>
    private float resetter;

 

    public bool reloading_bool;
    public Transform ammo_bar;
    public GameObject reload_btn;

    //Footsteps
    public AudioClip foot_step;
    public AudioSource sound_effects;

    public Weapons WW;
    
    // fireing bar
    public float shooting_rate;
    public bool read_to_shoot;
    /// <summary>
    /// Countdown to the next shot, reset to shooting_rate each time it reaches zero.
    /// </summary>
    public float SR;

    //current type;
    private string current_type;

    //current dmg;
    public int current_DMG;
    

    //target finder
    private int bullets_left = -220;
    public GameObject[] hit_targets;
    public GameObject[] hit_targets2;
    /// <summary>
    /// One counter for each of weapons 4 to 8, at index 0 to 4.
    /// </summary>
    public int[] bullets_count;

    //changes bullet count
    private int current_w;
    public int current_weapon;

    // Use this for initialization
    void Start () {
        Pointer.sprite = not_shooting_s;
        reload_btn.SetActive(false);
    }

//Shooting function

    public void shoot()
    {
        // fire_button sets this animator bool, so shots happen only while the button is held.
        if(GetComponent<Animator>().GetBool("Shooting") == false)
        {
            return;
        }
        if (bullets_left < 0)
        {
            scare_people();
            
            // The reload button appears once fewer than 50 counter steps remain; for example,
            // weapon 4 reaches -40 after 18 shots.
            if(bullets_left > -50)
            {
                reload_btn.SetActive(true);
            }
            else
            {
                reload_btn.SetActive(false);
            }
            // Each shot raises the counter by the weapon's step. A step of 10 gives weapon 4 22
            // shots from -220 to 0; 5 gives weapon 5 44 shots; 15 gives weapon 6 15 shots, ending
            // at 5.
            if (current_weapon == 4)
            {
                bullets_count[0] += 10;
            }
            if (current_weapon == 5)
            {
                bullets_count[1] += 5;
            }
            if (current_weapon == 6)
            {
                bullets_count[2] += 15;
            }
            if (current_weapon == 7)
            {
                bullets_count[3] += 10;
            }
            if (current_weapon == 8)
            {
                bullets_count[4] += 10;
            }
            bool hit_someone = false;
            // The ray starts at the centre of the camera's view, and only the first collider it
            // hits can take damage.
            Ray ray = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                

               
                if (hit.transform.gameObject.GetComponent<Health_script>())
                {
                    hit.transform.gameObject.GetComponent<Health_script>().take_damage(current_DMG);
                    hit_someone = true;
                }

            }
            
            resetter = 0.7f;


            
            print(muzzle_light);
            // The muzzle object is looked up by name on every shot, replacing the Inspector value.
            muzzle_light = GameObject.Find("PlayerMuzzle_ob");
            muzzle_light.GetComponent<MuzzleFlash>().Shoot();
            shooting_as.PlayOneShot(shot_s);
            
            if (hit_someone)
            {
                Pointer.sprite = shooting_hitting_s;
            }
            else
            {
                Pointer.sprite = shooting_s;
            }
        }
        else
        {
            // Reached when the counter is zero or above; only the empty sound plays.
            shooting_as.PlayOneShot(empty_s);
        }
    }
    
    //fire button, pressed and released
    public void fire_button(bool pressed)
    {
        currently_shooting = pressed;
        GetComponent<Animator>().SetBool("Shooting", pressed);
    }

    public void melee_attack()
    {
        bool hit_someone = false;
        hit_targets = GameObject.FindGameObjectsWithTag("TrafficCar");
        hit_targets2 = GameObject.FindGameObjectsWithTag("thug");

       

        foreach (GameObject ped in hit_targets)
        {
            if(ped.GetComponent<ped_control>())
            {
               
                float dist = Vector3.Distance(ped.transform.position, this.transform.position);
                // Only objects closer than 4 units take damage, and TrafficCar objects also need a
                // ped_control.
                if (dist < 4)
                {
                    ped.GetComponent<Health_script>().take_damage(current_DMG);
                    hit_someone = true;
                }
            }
            
        }

        foreach (GameObject thug in hit_targets2)
        {
            if (thug.GetComponent<Health_script>())
            {
                float dist = Vector3.Distance(thug.transform.position, this.transform.position);
                if (dist < 4)
                {
                    thug.GetComponent<Health_script>().take_damage(current_DMG);
                    hit_someone = true;
                }

            }
        }

        shooting_as.PlayOneShot(shot_s);
        if (hit_someone)
        {
            Pointer.sprite = shooting_hitting_s;
        }
        else
        {
            Pointer.sprite = shooting_s;
        }
    }

    public void scare_people()
    {
        GameObject[] peds = GameObject.FindGameObjectsWithTag("TrafficCar");
        foreach (GameObject obj in peds)
        {
            if(obj.GetComponent<ped_control>())
            {
                obj.GetComponent<ped_control>().get_scared();
            }
        }
    }
    public void reload_gun()
    {
        // reloading_bool blocks a second reload until the coroutine ends.
        if(reloading_bool == false)
        {
            GetComponent<Animator>().SetTrigger("Reloading");
            reloading_bool = true;
            reload_btn.SetActive(false);

            shooting_as.PlayOneShot(reloading_s);
            StartCoroutine(reloading(3));
        }
        
    }

    IEnumerator reloading(float secs)
    {
        yield return new WaitForSeconds(secs);
        // The counter reset uses the weapon selected when the wait ends, not the one selected when
        // the reload started.
        GetComponent<Animator>().SetBool("reloading",false);
        if (current_weapon == 4)
        {
            bullets_count[0] = -220;
        }
        if(current_weapon == 5)
        {
            bullets_count[1] = -220;
        }
        if (current_weapon == 6)
        {
            bullets_count[2] = -220;
        }
        if (current_weapon == 7)
        {
            bullets_count[3] = -220;
        }
        if (current_weapon == 8)
        {
            bullets_count[4] = -220;
        }

        reloading_bool = false;
      
    }
    public void take_a_step()
    {
        sound_effects.PlayOneShot(foot_step);
    }
    public void reset_weapon()
    {
        SR = shooting_rate;
    }
    // Update is called once per frame
    void Update () {
        // WW is read every frame, so a weapon change takes effect on the next Update.
        current_type = WW.current_type;
        current_DMG = WW.current_dmg;
        current_weapon = WW.weapon_selected;

        if (current_weapon < 4)
        {
            bullets_left = -220;
        }
        if (current_weapon == 4)
        {
            bullets_left = bullets_count[0];
        }
        if (current_weapon == 5)
        {
            bullets_left = bullets_count[1];
        }
        if (current_weapon == 6)
        {
            bullets_left = bullets_count[2];
        }
        if (current_weapon == 7)
        {
            bullets_left = bullets_count[3];
        }
        if (current_weapon == 8)
        {
            bullets_left = bullets_count[4];
        }

        if (currently_shooting == true)
        {
            SR -= Time.deltaTime;
            WW.Arm_n_shoot();
            // Example: a shooting_rate of 0.2 fires about five times a second while held; a rate
            // of 0 resets SR but never shoots.
            if (SR <= 0)
            {
                SR = shooting_rate;
                if(shooting_rate != 0)
                {
                    if (read_to_shoot)
                    {
                        shoot();
                    }
                }
               
            }
        }
        else
        {
            WW.lower_weapon();
        }

        if (resetter > 0)
        {
            resetter -= Time.deltaTime;
            if (resetter <= 0)
            {
                Pointer.sprite = not_shooting_s;
            }
        }

        // The bar moves from x = 0 when the counter is full at -220 to x = 220 when it is empty at
        // 0.
        int shifter = bullets_left + 220;
        ammo_bar.localPosition = new Vector3(shifter, 0	, 0);
	
	}
}
