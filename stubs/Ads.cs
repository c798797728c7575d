// Plain stand-ins for the ad and analytics services (Google Mobile Ads, Google Analytics, the IAS cross-promotion
// plugin). No service is reached: each prints what it is asked to do.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public enum AdPosition { Top, Bottom }
	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}
	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}
	public class BannerView {
		string unit;
		public BannerView(string unit, AdSize size, AdPosition position) { this.unit = unit; }
		public void LoadAd(AdRequest request) { Engine.Print("ad: banner " + unit + " loaded"); }
		public void Show() { Engine.Print("ad: banner " + unit + " shown"); }
		public void Hide() { Engine.Print("ad: banner " + unit + " hidden"); }
	}
	public class InterstitialAd {
		string unit;
		public InterstitialAd(string unit) { this.unit = unit; }
		public void LoadAd(AdRequest request) { Engine.Print("ad: interstitial " + unit + " loaded"); }
		public void Show() { Engine.Print("ad: interstitial " + unit + " shown"); }
	}
}

public class GoogleAnalytics {
	public static readonly GoogleAnalytics Instance = new GoogleAnalytics();
	public void LogScreen(string screen) { Engine.Print("analytics: screen " + screen); }
	public void LogEvent(string category, string action, string label, long value) { Engine.Print("analytics: " + category + " " + action); }
}

public class IAS_Manager {
	public static readonly IAS_Manager Instance = new IAS_Manager();
	public void ResetBackscreenBanners() { }
}
