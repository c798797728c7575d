/*
 * Drives a yes/no prompt for map locations. show_msg fills in and shows the window, and it
 * remembers which Becon_setup and place name raised it. confirm then acts on that place name.
 * Headquarters, Shop and Garage switch GMC to a menu. Hospital sells a health item for 100 money
 * when the inventory has room. Investment either buys the beacon's investment and saves it to DS,
 * or, once it is bought, enters the pro scene. deny and each successful purchase close the window
 * through hide_msg.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class becon_event_handler : MonoBehaviour {

    //Misc objects and classes
    public GameObject window_bg;
    public GameObject description_txt;
    public GameObject place_txt;
    public GameObject enter_btn;
    public GameObject no_btn;
    public Inventory_script inv_s;
    public DataSave DS;
    public Text desc_t;
    public Text pla_t;
    public Gameplay_menu_control GMC;
    /// <summary>
    /// Set by show_msg and cleared by hide_msg. The Investment branch of confirm reads it, so
    /// confirm needs an earlier show_msg with a non-null beacon for that place.
    /// </summary>
    private Becon_setup respond_to;
    /// <summary>
    /// hide_msg does not clear this, so it keeps the last place shown.
    /// </summary>
    private string current_place;
    

    void Start()
    {
        // Looks DS up by object name, replacing any reference set in the Inspector.
        DS = GameObject.Find("DataSave").GetComponent<DataSave>();
        window_bg.SetActive(false);
        description_txt.SetActive(false);
        place_txt.SetActive(false);
        enter_btn.SetActive(false);
        no_btn.SetActive(false);

    }

    public void show_msg(Becon_setup cur_becon,string place, string description)
    {
        desc_t.text = description;
        pla_t.text = place;
        respond_to = cur_becon;
        current_place = place;
        window_bg.SetActive(true);
        description_txt.SetActive(true);
        place_txt.SetActive(true);
        enter_btn.SetActive(true);
        no_btn.SetActive(true);
    }

    public void hide_msg()
    {
        desc_t.text = string.Empty;
        pla_t.text = string.Empty;
        respond_to = null;
        window_bg.SetActive(false);
        description_txt.SetActive(false);
        place_txt.SetActive(false);
        enter_btn.SetActive(false);
        no_btn.SetActive(false);
    }

    public void confirm()
    {
        // Plays for every place before any branch runs, so a failed Hospital purchase plays this
        // sound and then abort_mission.
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("add_money");

        
        // The menu branches switch menus but leave the prompt open.
        if(current_place == "Headquarters")
        {
           
            GMC.change_menu("home");
        }
        if (current_place == "Shop")
        {
          
            GMC.change_menu("garage");
        }
        if (current_place == "Garage")
        {
         
            GMC.change_menu("garage");
        }

       

        if (current_place == "Hospital")
        {
            // There is room either when the list is below capacity or when a slot holds the
            // "empty" marker.
            if (inv_s.list_of_items.Count < inv_s.list_capacity || inv_s.list_of_items.Contains("empty"))
            {
                // Example: 150 money leaves 50 after buying; 99 money shows the no-money message
                // and nothing is spent.
                if (DS.money >= 100)
                {
                    DS.money -= 100;
                    inv_s.add_item("health");
                    GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("add_money");
                    DS.save_game();
                    hide_msg();

                }
                else
                {
                    GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
                    inv_s.show_no_money();
                }

            }
            else
            {
                GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
                inv_s.show_no_space();
            }
        }

        if (current_place == "Investment")
        {
            // Once bought, confirming only enters the pro scene, calling pro_switch unless GMC
            // already reports "pro".
            if (respond_to.active_investment)
            {
                if (GMC.current_scene == "pro")
                {

                }
                else
                {
                    GMC.pro_switch();
                }

                hide_msg();
            }
           else
            {
                if (DS.money >= respond_to.investment_price)
                {
                    DS.money -= respond_to.investment_price;
                    // investment_num 1 to 6 each set the matching p flag; any other number sets no
                    // flag.
                    if (respond_to.investment_num == 1)
                    {
                        DS.p1 = 1;
                    }
                    if (respond_to.investment_num == 2)
                    {
                        DS.p2 = 1;
                    }
                    if (respond_to.investment_num == 3)
                    {
                        DS.p3 = 1;
                    }
                    if (respond_to.investment_num == 4)
                    {
                        DS.p4 = 1;
                    }
                    if (respond_to.investment_num == 5)
                    {
                        DS.p5 = 1;
                    }
                    if (respond_to.investment_num == 6)
                    {
                        DS.p6 = 1;
                    }
                    // Money and flag change before save_game, so the save includes both.
                    respond_to.accept_investment();
                    DS.save_game();
                    hide_msg();
                }
                else
                {
                    inv_s.show_no_money();
                }
            }
        }

    }

    public void deny()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("abort_mission");
        hide_msg();
    }
    // Update is called once per frame
    void Update () {
	
	}
}
