/*
 * Wraps the Admob singleton. Start subscribes the banner and interstitial handlers, initialises
 * with banner and interstitial IDs and can show a bottom banner; OnDestroy unsubscribes the
 * handlers. Button methods show or hide the banner and show or request an interstitial, and a
 * loaded-ad event then shows the interstitial automatically.
 */
using UnityEngine;
using admob;


public class admobdemo : MonoBehaviour {

	public bool XShowBannerOnStart;
	// Use this for initialization
	void Start () {
		
		Admob.Instance().bannerEventHandler += onBannerEvent;
		Admob.Instance().interstitialEventHandler += onInterstitialEvent;

		Admob admob = Admob.Instance();
		admob.initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");

		if (XShowBannerOnStart) {
			XShowBanner("Bottom");
		}
	
	}

	public void XShowBanner (string XBannerPosition)
	{
		// Bottom or an empty string places the banner at bottom centre; any value other than these
		// and Top shows nothing.
		if(XBannerPosition =="Bottom" || XBannerPosition ==string.Empty){
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0);
		}
		if(XBannerPosition =="Top" ){
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER,0);
		}

	}

	public void XHideBanner(){
		Admob.Instance().removeBanner();
	}

	public void XShowInterstitial(){
		Admob admob = Admob.Instance();
		// If no interstitial is ready, a load is started, and onInterstitialEvent shows the ad
		// once onAdLoaded fires.
		if(admob.isInterstitialReady())
		{
			admob.showInterstitial();
		}
		else 
		{
			admob.loadInterstitial();
		}
	}
	
	// The handlers are removed again, so a reloaded scene does not leave stale ones behind.
	void OnDestroy () {
		Admob.Instance().bannerEventHandler -= onBannerEvent;
		Admob.Instance().interstitialEventHandler -= onInterstitialEvent;
	}

	void onInterstitialEvent(string eventName, string msg) {
		Debug.Log("handler onAdmobEvent---" + eventName + "   " + msg);
		if(eventName == AdmobEvent.onAdLoaded) {
			Admob.Instance().showInterstitial();
		}
	}
	
	void onBannerEvent(string eventName, string msg) {
		Debug.Log("handler onAdmobBannerEvent---" + eventName + "   " + msg);
	}
}
