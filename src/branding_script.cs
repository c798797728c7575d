using UnityEngine;
using GoogleMobileAds.Api;

public class branding_script : MonoBehaviour {

    // Misc vars
    private InterstitialAd Inter;
    private BannerView Banview;

    public string More_Games_Link = string.Empty;
    public string Admob_inter_Code = string.Empty;
    public string Admob_banner_Code = string.Empty;

    
    // Use this for initialization
    void Start () {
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

        AdRequest request1 = new AdRequest.Builder().Build();
        Inter.LoadAd(request1);
    }

    public void call_more_games()
    {
        Application.OpenURL(More_Games_Link);
    }

    public void call_admob_inter()
    {
        Inter.Show();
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
        
    }

    
    public void buy_pack2()
    {
       
    }

    public void buy_pack3()
    {
      
    }

    public void buy_pack4()
    {
       
    }

    public void buy_pack5()
    {
      
    }

    public void buy_special_pack1()
    {
      
    }
    public void buy_special_pack2()
    {
      
    }

    void Update () {
	
	}
}
