/*
 * Keeps one ad and purchase object alive across scenes. Start loads a hidden top banner and an
 * interstitial. call_admob_inter shows the interstitial and at once loads a new one for the next
 * call. Each buy_ method passes a pack id to Billing.Buy, and adds that pack's coin count to
 * DataSave money and saves only when the call returns true.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class branding_script : MonoBehaviour {

    // Misc vars
    private InterstitialAd Inter;
    private BannerView Banview;

    public string More_Games_Link = string.Empty;
    public string Admob_inter_Code = string.Empty;
    public string Admob_banner_Code = string.Empty;

    // coins that each pack gives once it is paid
    public int pack1_coins, pack2_coins, pack3_coins, pack4_coins, pack5_coins, special_pack1_coins, special_pack2_coins;

    
    // Use this for initialization
    void Start () {
        // Without this the object, and with it the banner and interstitial references, would be
        // destroyed on the next scene load.
        DontDestroyOnLoad(gameObject);
        Banview = new BannerView(Admob_banner_Code, AdSize.SmartBanner, AdPosition.Top);
        
            AdRequest request = new AdRequest.Builder().Build();

            Banview.LoadAd(request);
            Banview.Hide();
        prepare_ads();


    }

    public void prepare_ads()
    {
        Inter = new InterstitialAd(Admob_inter_Code);

        AdRequest request = new AdRequest.Builder().Build();
        Inter.LoadAd(request);
    }

    public void call_more_games()
    {
        Application.OpenURL(More_Games_Link);
    }

    public void call_admob_inter()
    {
        Inter.Show();
        // An interstitial can be shown once, so a fresh one is requested straight away.
        prepare_ads();
    }

    public void call_admob_banner()
    {
        Banview.Show();
    }

    public void destroy_banner()
    {
        Banview.Hide();
    }

    public void buy_pack1()
    {
        buy("pack1", pack1_coins);
    }

    
    public void buy_pack2()
    {
        buy("pack2", pack2_coins);
    }

    public void buy_pack3()
    {
        buy("pack3", pack3_coins);
    }

    public void buy_pack4()
    {
        buy("pack4", pack4_coins);
    }

    public void buy_pack5()
    {
        buy("pack5", pack5_coins);
    }

    public void buy_special_pack1()
    {
        buy("special_pack1", special_pack1_coins);
    }
    public void buy_special_pack2()
    {
        buy("special_pack2", special_pack2_coins);
    }

    /// <summary>
    /// coins is added only when Billing.Buy returns true; otherwise money is left unchanged.
    /// </summary>
    void buy(string pack, int coins)
    {
        if (Billing.Buy(pack))
        {
            DataSave DS = GameObject.Find("DataSave").GetComponent<DataSave>();
            DS.money += coins;
            DS.save_game();
        }
    }

    void Update () {
	
	}
}
