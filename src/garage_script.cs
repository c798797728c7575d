/*
 * Runs the car shop. select_car checks the owned flag and the price for the chosen car, then opens
 * either a confirmation window or a no-money window, storing the price and number in current_p and
 * current_c. confirm_order then charges that price, sets the owned flag and saves through DS.
 * Every frame, Update redraws each car's yes/no objects and price label from those flags.
 * direct_spawn skips buying and asks CC to spawn a car before closing menus.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

public class garage_script : MonoBehaviour {

    public GameObject car1_yes;
    public GameObject car1_no;

    public GameObject car2_yes;
    public GameObject car2_no;

    public GameObject car3_yes;
    public GameObject car3_no;

    public GameObject car4_yes;
    public GameObject car4_no;

    public GameObject car5_yes;
    public GameObject car5_no;

    public GameObject car6_yes;
    public GameObject car6_no;

    public GameObject car7_yes;
    public GameObject car7_no;

    public GameObject car8_yes;
    public GameObject car8_no;

    public GameObject car9_yes;
    public GameObject car9_no;

   
    /// <summary>
    /// Replaced in Start by the component found on the object named DataSave.
    /// </summary>
    public DataSave DS;

    public Gameplay_menu_control GMC;

    /// <summary>
    /// Set in the Inspector and read both for the money check and for the labels.
    /// </summary>
    public int car1_price;
    public int car2_price;
    public int car3_price;
    public int car4_price;
    public int car5_price;
    public int car6_price;
    public int car7_price;
    public int car8_price;
    public int car9_price;

    public Text car1_label;
    public Text car2_label;
    public Text car3_label;
    public Text car4_label;
    public Text car5_label;
    public Text car6_label;
    public Text car7_label;
    public Text car8_label;
    public Text car9_label;

    public GameObject confirm_msg;
    public GameObject no_money;

    /// <summary>
    /// Hold the pending purchase between select_car and confirm_order; confirm_order uses whatever
    /// was stored last.
    /// </summary>
    public int current_p;
    public int current_c;

    public Cars_container CC;
	// Use this for initialization
	void Start () {
        // Update reads DS flags every frame, so DS must be found here; Start runs before the first
        // Update.
        DS = GameObject.Find("DataSave").GetComponent<DataSave>();
    }

    /// <summary>
    /// Handles num 1 to 7. For any other value, or for a car whose flag is already 1, nothing is
    /// shown.
    /// </summary>
    public void select_car(int num)
    {

        if (num == 1 && DS.we1 != 1)
        {
            // Example: money 2000 and car1_price 1500 opens the confirmation with current_p 1500
            // and current_c 1; money 1000 opens no_money instead.
            if (DS.money >= car1_price)
            {
                confirm_msg.SetActive(true);
                current_p = car1_price;
                current_c = num;

            }
            else
            {
                no_money.SetActive(true);
            }
        }
        if (num == 2 && DS.w2 != 1)
        {
            if (DS.money >= car2_price)
            {
                confirm_msg.SetActive(true);
                current_p = car2_price;
                current_c = num;

            }
            else
            {
                no_money.SetActive(true);
            }
        }

        if (num == 3 && DS.w3 != 1)
        {
            if (DS.money >= car3_price)
            {
                confirm_msg.SetActive(true);
                current_p = car3_price;
                current_c = num;

            }
            else
            {
                no_money.SetActive(true);
            }
        }
        if (num == 4 && DS.w4 != 1)
        {
            if (DS.money >= car4_price)
            {
                confirm_msg.SetActive(true);
                current_p = car4_price;
                current_c = num;

            }
            else
            {
                no_money.SetActive(true);
            }
        }
        if (num == 5 && DS.w5 != 1)
        {
            if (DS.money >= car5_price)
            {
                confirm_msg.SetActive(true);
                current_p = car5_price;
                current_c = num;

            }
            else
            {
                no_money.SetActive(true);
            }
        }
        if (num == 6 && DS.w6 != 1)
        {
            if (DS.money >= car6_price)
            {
                confirm_msg.SetActive(true);
                current_p = car6_price;
                current_c = num;

            }
            else
            {
                no_money.SetActive(true);
            }
        }
        if (num == 7 && DS.w7 != 1)
        {
            if (DS.money >= car7_price)
            {
                confirm_msg.SetActive(true);
                current_p = car7_price;
                current_c = num;

            }
            else
            {
                no_money.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Spawns regardless of owned flags or money.
    /// </summary>
    public void direct_spawn(int num)
    {
        CC.spawn_car(num);
        GMC.change_menu("none");
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("confirm_kill");
    }


    /// <summary>
    /// Relies on select_car having set current_p and current_c, and does not check money again.
    /// Example: money 2000, current_p 1500 and current_c 1 leave 500 and set we1 to 1, so the next
    /// Update hides car1_yes and shows car1_no.
    /// </summary>
    public void confirm_order()
    {
       
        DS.money -= current_p;
        // current_c 1 to 7 each set one flag: car 1 is stored in we1 and the rest in w2 to w7.
        if(current_c == 1)
        {
            DS.we1 = 1;
        }
        if(current_c == 2)
        {
            DS.w2 = 1;
        }
        if (current_c == 3)
        {
            DS.w3 = 1;
        }
        if (current_c == 4)
        {
            DS.w4 = 1;
        }
        if (current_c == 5)
        {
            DS.w5 = 1;
        }
        if (current_c == 6)
        {
            DS.w6 = 1;
        }
        if (current_c == 7)
        {
            DS.w7 = 1;
        }
        confirm_msg.SetActive(false);
        // Saving after the flag is set keeps the charge and the ownership in the same save.
        DS.save_game();
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("add_money");
    }


    /// <summary>
    /// Both close handlers only hide their window; current_p and current_c keep their values.
    /// </summary>
    public void deny_order()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("close_mission");
        confirm_msg.SetActive(false);
    }
    public void close_window()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("close_mission");
        no_money.SetActive(false);
    }
    // Update is called once per frame
    void Update () {
	
        // A flag other than 1 means not owned and shows the yes object; 1 shows the no object.
        // Cars 8 and 9 have fields but are not updated here.
        if(DS.we1 != 1)
        {
            car1_yes.SetActive(true);
            car1_no.SetActive(false);
        }
        else
        {
            car1_yes.SetActive(false);
            car1_no.SetActive(true);
        }
        if (DS.w2 != 1)
        {
            car2_yes.SetActive(true);
            car2_no.SetActive(false);
        }
        else
        {
            car2_yes.SetActive(false);
            car2_no.SetActive(true);
        }
        if (DS.w3 != 1)
        {
            car3_yes.SetActive(true);
            car3_no.SetActive(false);
        }
        else
        {
            car3_yes.SetActive(false);
            car3_no.SetActive(true);
        }
        if (DS.w4 != 1)
        {
            car4_yes.SetActive(true);
            car4_no.SetActive(false);
        }
        else
        {
            car4_yes.SetActive(false);
            car4_no.SetActive(true);
        }
        if (DS.w5 != 1)
        {
            car5_yes.SetActive(true);
            car5_no.SetActive(false);
        }
        else
        {
            car5_yes.SetActive(false);
            car5_no.SetActive(true);
        }
        if (DS.w6 != 1)
        {
            car6_yes.SetActive(true);
            car6_no.SetActive(false);
        }
        else
        {
            car6_yes.SetActive(false);
            car6_no.SetActive(true);
        }

        if (DS.w7 != 1)
        {
            car7_yes.SetActive(true);
            car7_no.SetActive(false);
        }
        else
        {
            car7_yes.SetActive(false);
            car7_no.SetActive(true);
        }
        // Concatenating with string.Empty turns the int price into text, so 1500 becomes "1500".
        car1_label.text = string.Empty + car1_price;
        car2_label.text = string.Empty + car2_price;
        car3_label.text = string.Empty + car3_price;
        car4_label.text = string.Empty + car4_price;
        car5_label.text = string.Empty + car5_price;
        car6_label.text = string.Empty + car6_price;
        car7_label.text = string.Empty + car7_price;

    }
}
