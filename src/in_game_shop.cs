/*
 * Gives each shop button its own handler. Every handler plays the "btn" sound through the object
 * named SF and then calls the matching buy method on the branding_script found on the Branding
 * object. That method grants coins only when the purchase succeeds.
 */
using UnityEngine;

public class in_game_shop : MonoBehaviour {

    public branding_script BS;
	// Use this for initialization
	void Start () {
        // Looked up in Start, so the Branding object must already exist when this object starts.
        BS = GameObject.Find("Branding").GetComponent<branding_script>();
    }

    public void buy_special1()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
        BS.buy_special_pack1();
    }

    public void buy_special2()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
        BS.buy_special_pack2();
    }
    public void buy_pack1()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
        BS.buy_pack1();
    }

    public void buy_pack2()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
        BS.buy_pack2();
    }
    public void buy_pack3()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
        BS.buy_pack3();
    }

    public void buy_pack4()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
        BS.buy_pack4();
    }

    public void buy_pack5()
    {
        GameObject.Find("SF").GetComponent<sound_effect>().Play_sound("btn");
        BS.buy_pack5();
    }

    // Update is called once per frame
    void Update () {
	
	}
}
