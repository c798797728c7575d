/*
 * Runs a timed investment. Start activates the property when DataSave's flag for its pro_num is 1,
 * and activate starts a countdown of time_to_wait seconds. Update shows the remaining time and
 * then a collect button. collect adds the earnings, saves, and restarts the countdown. Only a
 * pro_num from 1 to 6 can match a flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class property_script : MonoBehaviour {
    public DataSave DS;
    public Becon_setup BS;

    public float time_to_wait;
    public bool started;
    public bool ready_to_collect;

    public int pro_num;

    public Text timer_text;
    public GameObject timer_go;
    public Image button_img;
    public Sprite empty;
    public Sprite full;
    public GameObject collect_btn;

    float time_left;

	void Start () {
        DS = GameObject.Find("DataSave").GetComponent<DataSave>();

        //activate investment

        if (pro_num == 1 && DS.p1 == 1) {
            activate();
        }
        if (pro_num == 2 && DS.p2 == 1) {
            activate();
        }
        if (pro_num == 3 && DS.p3 == 1) {
            activate();
        }
        if (pro_num == 4 && DS.p4 == 1) {
            activate();
        }
        if (pro_num == 5 && DS.p5 == 1) {
            activate();
        }
        if (pro_num == 6 && DS.p6 == 1) {
            activate();
        }

    }
    
    //activate a timer, come back when you want to collect your money
    public void activate() {
        started = true;
        time_left = time_to_wait;
        button_img.sprite = full;
    }

	void Update () {
        if (started && !ready_to_collect) {
            time_left -= Time.deltaTime;
            // F0 rounds to whole seconds, so 4.6 shows as 5 and 4.4 as 4.
            timer_text.text = "" + time_left.ToString("F0");
            timer_go.SetActive(true);
            collect_btn.SetActive(false);
            // Once time reaches zero the countdown stops, and the collect button shows until
            // collect clears ready_to_collect.
            if (time_left <= 0) {
                ready_to_collect = true;
                timer_text.text = "";
            }
        }
        else if (started && ready_to_collect) {
            timer_go.SetActive(false);
            collect_btn.SetActive(true);
        }
        else {
            // If the property is not started, both the timer and the button are hidden, and the
            // sprite is set back to empty every frame.
            timer_go.SetActive(false);
            collect_btn.SetActive(false);
            button_img.sprite = empty;
        }
	}

    public void collect() {
        // The earnings are added and saved before the sound plays.
        DS.money += BS.investment_earning;
        DS.save_game();

        //sound and disable
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("add_money");

        // started stays true, so clearing the flag and refilling time_left begins the next countdown at
        // once.
        ready_to_collect = false;
        time_left = time_to_wait;
    }
}
