//ped control controls all of pedestrians behaviour
using UnityEngine;
using System.Collections;

public class ped_control : MonoBehaviour {
    /// <summary>
    /// These are alternative models: one is chosen at random and activated, and its Animator
    /// becomes ped_ani.
    /// </summary>
    public GameObject[] peds;
    public GameObject ped_selected;

    public bool police;

    int selected_index;

    Animator ped_ani;
    public Animator ANI;
    
    [HideInInspector]
    public Transform Player;
    public GameObject Gun;

    //AI CONTROL//
    bool waiting,//mandatory wait before re-spawning in a new location
        dead,
        attacking,
        escaping;

    public MuzzleFlash Muzzle;

    /// <summary>
    /// fire_rate is the number of seconds between shot attempts while attacking, and fire_timer
    /// counts down from it.
    /// </summary>
    float fire_rate = 1f,
        fire_timer;

    public Transform raycaster;

    public PedestrianController PCC;
    public TSNavigation TSN;
    public TSTrafficAI TSAI;
    public Game_Manager GM;

    public AudioSource shooting_as;
    public AudioClip shot_s;
    //////////////////////////
    
    void Start () {
        GM = GameObject.Find("Game_Manager").GetComponent<Game_Manager>();
        GetComponent<CapsuleCollider>().isTrigger = false;
        // The int overload excludes the maximum, so any entry of peds can be chosen; an index of 5
        // or more makes this ped police.
        int index = Random.Range(0, peds.Length);

        //some random AI are police

        if (index >= 5) {
            police = true;
        }
        
        peds[index].SetActive(true);
        ped_selected = peds[index];

        ped_ani = ped_selected.GetComponent<Animator>();
        selected_index = index;
        ped_ani.SetFloat("Forward", 0.35f);
        GetComponent<PedestrianController>().speed = 1f;
        ped_ani.SetBool("Shooting", false);
        fire_timer = fire_rate;
    }

    /// <summary>
    /// Gun and Muzzle must be set here before get_scared or shoot use them. Non-police peds hide
    /// the gun at once.
    /// </summary>
    public void init_AI(GameObject target, MuzzleFlash Muz) {
        Gun = target;
        Muzzle = Muz;
        if (!police) {
            Gun.SetActive(false);
        }
    }

    /// <summary>
    /// Any rigidbody whose own speed exceeds 3 kills the ped: a car moving at 4 does, one at 2 does
    /// not.
    /// </summary>
    void OnCollisionEnter(Collision other) {
        if (dead) return;

        if (other.gameObject.GetComponent<Rigidbody>()) {
            if (other.gameObject.GetComponent<Rigidbody>().velocity.magnitude > 3) {
                die();
            }
        }
    }

    /// <summary>
    /// The dead flag stops a second death. Freezing the body and disabling navigation, AI and
    /// controller halts the ped, and start_wait recycles it after 10 seconds.
    /// </summary>
    public void die() {

        if (dead == false) {
            dead = true;//look at update
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            TSN.enabled = false;
            TSAI.enabled = false;
            PCC.enabled = false;
            ped_ani.SetTrigger("dead");
            StartCoroutine(start_wait(10));
        }

    }
    
    //mandatory wait before resetting

    IEnumerator start_wait(float secs) {
        // After the delay, a ped that is still dead is recycled; otherwise only waiting is
        // cleared.
        yield return new WaitForSeconds(secs);

        if (dead) {
            reset_ped();
        }
        else {
            waiting = false;
        }
    }

    //ped gets scared from hitting siren or being attacked

    public void get_scared() {

        if (dead) return;

        // Player is looked up on every call, so the 20-unit distance check uses the current player
        // object.
        Player = GameObject.Find("Game_Manager").GetComponent<Game_Manager>().Player.transform;
        
        float dist = Vector3.Distance(Player.position, transform.position);

        //20 meters radius
        if (dist > 20) {
            return;
        }

        StartCoroutine(start_wait(10)); 
        
        // attacking and escaping are cleared only by reset_ped, so a ped reacts to the first scare
        // and ignores later ones until it is recycled.
        if (!attacking && !escaping) {

            
            // The int overload excludes the maximum, so choice is 1 or 2 with equal odds.
            int choice = Random.Range(1, 3);
            
            if (police) {
                // Police always attack and never flee.
                choice = 2;
            }

            //1 out of 2 to flee

            if (choice == 1) {
                ped_ani.SetFloat("Forward", 1);
                // Fleeing sets the animation to full forward and raises the controller speed from
                // its walking value to 7.
                GetComponent<PedestrianController>().speed = 7;
                escaping = true;
            }
            //2 out of 2 to attack
            else {
                ped_ani.SetBool("rifle", true);
                ped_ani.SetBool("Shooting", true);
                Gun.SetActive(true);
                // A speed of 0 keeps the attacker in place while Update turns it to face Player.
                GetComponent<PedestrianController>().speed = 0;

                ped_ani.SetFloat("Forward", 0);
                attacking = true;
                Player = GameObject.Find("Game_Manager").GetComponent<Game_Manager>().Player.transform;

            }
        }
        

    }
    
    /// <summary>
    /// Recycles the ped. It swaps in a new random model, rerolls police, restores the walking state
    /// and re-enables the components that die turned off. It then deactivates the whole object, so
    /// it stays hidden until reactivated elsewhere.
    /// </summary>
    public void reset_ped() {

        ped_selected.SetActive(false);
        int index = Random.Range(0, peds.Length);
        // This uses the same police rule as Start: index 5 or more.
        police = index >= 5;
        if (!police) {
            Gun.SetActive(false);
        }

        peds[index].SetActive(true);
        
        ped_selected = peds[index];
        ped_ani = ped_selected.GetComponent<Animator>();

        selected_index = index;
        ped_ani.SetFloat("Forward", 0.35f);
        GetComponent<PedestrianController>().speed = 3;
        ped_ani.SetBool("Shooting", false);
        dead = false;
        attacking = false;
        escaping = false;
        TSN.enabled = true;
        TSAI.enabled = true;
        PCC.enabled = true;

        gameObject.SetActive(false);

    }
    
    void Update () {

        if (dead) return;

        //attacking player

        if (attacking) {
            //facing player
            transform.LookAt(Player);

            // fire_timer only runs down while attacking, and any leftover value carries over to a
            // later attack.
            fire_timer -= Time.deltaTime;

            //rate of fire

            if (fire_timer <= 0) {
                // The timer is reset before the raycast, so a blocked or empty ray still waits a
                // full fire_rate before the next try.
                fire_timer = fire_rate;

                RaycastHit hit;
                // The ray goes 50 units along raycaster's forward. A shot fires only if it hits
                // something not tagged city, so hitting nothing fires no shot either.
                Vector3 forward = raycaster.TransformDirection(Vector3.forward);
                Debug.DrawRay(raycaster.position, forward * 50, Color.green);

                //shoot straight, if hit the city, will not fire

                if (Physics.Raycast(raycaster.position, forward, out hit, 50)) {
                    if (hit.transform.tag != "city") {
                        //shoot
                        shoot();
                    }
                }
            }
        }
	}

    public void shoot() {
        // The flash plays on every shot, and the hit or miss result is reported to Game_Manager.
        Muzzle.Shoot();

        float hit_chance = 10;
        //miss or hit//
        int roll = Random.Range(0, 21);
        // roll runs from 0 to 20, and 0 to 10 hit, so 11 of 21 shots hit, about 52%.
        if (roll <= hit_chance) {
            GM.hit_player();
        }
        else {
            GM.miss_player();
        }
    }

}
