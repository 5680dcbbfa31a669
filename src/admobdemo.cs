/*
 * Wraps the AdMob plug-in singleton: Start subscribes to its banner and interstitial events,
 * initializes it with the unit IDs and can show a bottom banner at once. Callers use XShowBanner,
 * XHideBanner and XShowInterstitial; an interstitial that is not ready is loaded instead, and its
 * load event then shows it.
 */
using UnityEngine;

public class admobdemo : MonoBehaviour {
	public bool XShowBannerOnStart;
	// Use this for initialization
	void Start () {
		admob.Admob.Instance().bannerEventHandler += onBannerEvent;
		admob.Admob.Instance().interstitialEventHandler += onInterstitialEvent;
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		
		if(XShowBannerOnStart)XShowBanner("Bottom");
	}

	// The plug-in outlives the scene, so its handlers let go of this component when it goes.
	void OnDestroy () {
		admob.Admob.Instance().bannerEventHandler -= onBannerEvent;
		admob.Admob.Instance().interstitialEventHandler -= onInterstitialEvent;
	}

	public void XShowBanner(string XBannerPosition){
		// An empty position also means bottom; any text other than Bottom or Top shows no banner.
		if(XBannerPosition == "Bottom" || XBannerPosition == string.Empty) 
        	admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.BOTTOM_CENTER,0);
		
		if(XBannerPosition == "Top")
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_CENTER,0);
	}
	
	public void XHideBanner(){
		admob.Admob.Instance().removeBanner();
	}
	
	public void XShowInterstitial(){
		admob.Admob ad = admob.Admob.Instance();
		if(ad.isInterstitialReady())
		{
			ad.showInterstitial();
		}else{
			ad.loadInterstitial();
		}
		
	}

	//Interstitial
    void onInterstitialEvent(string eventName, string msg) {
		Debug.Log("handler onAdmobEvent---" + eventName + "   " + msg);
		// Every loaded interstitial is shown immediately, including loads started by
		// XShowInterstitial.
		if(eventName == admob.AdmobEvent.onAdLoaded)
		{
			admob.Admob.Instance().showInterstitial();	
		}
	}
	
	//Banner
	void onBannerEvent(string eventName, string msg){
		Debug.Log("handler onAdmobBannerEvent---" + eventName + "   " + msg);
	}

}
