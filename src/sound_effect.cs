/*
 * Plays short sound effects by name. Callers pass a key to Play_sound, which plays the matching
 * clip once through AS.
 */
using UnityEngine;

public class sound_effect : MonoBehaviour {
    public AudioSource AS;

    public AudioClip open_mission,
        close_mission,
        abort_mission,
        confirm_kill,
        add_money,
        enter_car,
        exit_car,
        btn,
        action_s,
        explosion_s;
	void Start () {
        // The object persists across scene loads, so callers can reach it with
        // GameObject.Find("SF") from any scene.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Keys must match exactly, and an unknown key plays nothing. The keys action and explosion map
    /// to action_s and explosion_s. PlayOneShot lets several clips overlap on one source.
    /// </summary>
    public void Play_sound(string S) {
        if (S == "open_mission") {
            AS.PlayOneShot(open_mission);
        }

        if (S == "close_mission") {
            AS.PlayOneShot(close_mission);
        }

        if (S == "abort_mission") {
            AS.PlayOneShot(abort_mission);
        }

        if (S == "confirm_kill") {
            AS.PlayOneShot(confirm_kill);
        }

        if (S == "add_money") {
            AS.PlayOneShot(add_money);
        }

        if (S == "enter_car") {
            AS.PlayOneShot(enter_car);
        }

        if (S == "exit_car") {
            AS.PlayOneShot(exit_car);
        }

        if (S == "btn") {
            AS.PlayOneShot(btn);
        }

        if (S == "action") {
            AS.PlayOneShot(action_s);
        }

        if (S == "explosion") {
            AS.PlayOneShot(explosion_s);
        }

    }


    void Update() {

    }
}
