/*
 * Wraps the Android Google Mobile Ads SDK through Unity's Java bridge, keeping Java ad objects and
 * unit ids in static fields that every caller shares. Start must run first: it gets the current
 * activity and creates the interstitial, banner and rewarded objects that the other methods call.
 * For each ad kind, an init method stores the unit id. A load method then posts the SDK's loadAd
 * to the activity's UI thread with runOnUiThread, and a show method posts show the same way. The
 * isLoaded checks call the Java object directly.
 */
using UnityEngine;
using UnityEngine.Events;


public class Admob : MonoBehaviour
{
	/// <summary>
	/// AdMob Settings
	/// </summary>
	/// 
	static private AndroidJavaClass MobileAds_class;
	/// <summary>
	/// Set by Start to the current Unity activity; it is the Android context for new ad views and
	/// the host that banner containers are added to.
	/// </summary>
	static private AndroidJavaObject activityContext;
	static public AndroidJavaObject InterstitialAd;
	static public string bannerUID;
	static public string interstitialUID;
	static public AndroidJavaObject BannerAd;
	static public AndroidJavaObject rewardedVideoAd;
	static public string rewardedUID;
	/// AdMob Settings

    

	static public void Start()
	{
		MobileAds_class = new AndroidJavaClass ("com.google.android.gms.ads.MobileAds");

		using (AndroidJavaClass UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
		{
			activityContext = UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
			InterstitialAd = new AndroidJavaObject ("com.google.android.gms.ads.InterstitialAd", activityContext);
			BannerAd = new AndroidJavaObject ("com.google.android.gms.ads.AdView", activityContext);
			// The rewarded object comes from the SDK's shared instance getter rather than a
			// constructor.
			rewardedVideoAd = MobileAds_class.CallStatic<AndroidJavaObject> ("getRewardedVideoAdInstance", activityContext);
		}

		Print ("Init Admod Activity");
	}

	static public void Print(string str){
		// Prints to Java standard output with a fixed tag, so messages show in the device log and
		// not in Unity's console.
		new AndroidJavaClass("java.lang.System").GetStatic<AndroidJavaObject> ("out").Call ("println", "[GN Admob] "+str);
	}

	/// <summary>
	/// 全画面広告（InterstitialAd）
	/// </summary>
	/// 
	static public void initInterstitialAd(string uid){
		// Only stores the id; requestLoadInterstitialAd applies it to the ad object at each load.
		interstitialUID = uid;
		Print ("initInterstitialAd");
	}

	static public void showInterstitialAd() {
		
		new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity")
		.Call ("runOnUiThread", new AndroidJavaRunnable (requestShowInterstitialAd));
		Print ("call showInterstitialAd");
	}

	static public bool isInterstitialAdLoaded(){
		// InterstitialAd is only set in Start, so calling this before Start fails on a null
		// reference.
		return InterstitialAd.Call<bool> ("isLoaded");
	}

	static public void requestLoadInterstitialAd(){
		AndroidJavaObject request = new AndroidJavaObject ("com.google.android.gms.ads.AdRequest$Builder").Call<AndroidJavaObject> ("build");
		// The unit id is set again before every load and must already be stored by
		// initInterstitialAd.
		InterstitialAd.Call ("setAdUnitId", interstitialUID);
		InterstitialAd.Call ("loadAd", request);
	}

	static public void requestShowInterstitialAd(){
		InterstitialAd.Call ("show");
	}

	/// <summary>
	/// 固定広告（BannerAd）
	/// </summary>
	/// 
	static public void initBannerAd(string uid){
		bannerUID = uid;
		new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity")
		.Call ("runOnUiThread", new AndroidJavaRunnable (requestLoadBannerAd));
		Print ("initBannerAd");
	}

	static public void requestLoadBannerAd(){
		AndroidJavaObject request = new AndroidJavaObject ("com.google.android.gms.ads.AdRequest$Builder").Call<AndroidJavaObject> ("build");
		AndroidJavaClass adSize = new AndroidJavaClass ("com.google.android.gms.ads.AdSize");
		AndroidJavaObject bannerLayout = new AndroidJavaObject ("android.widget.LinearLayout", activityContext);
		// -1 and -2 are Android's MATCH_PARENT and WRAP_CONTENT, giving a full-width container as
		// tall as its content; gravity 80 is Gravity.BOTTOM, which pins it to the bottom of the
		// screen.
		AndroidJavaObject bannerLayoutParams = new AndroidJavaObject ("android.widget.FrameLayout$LayoutParams", -1, -2);
		bannerLayoutParams.Set<int>("gravity", 80);
		// Each call adds a new container view; a later call first takes the previous one off the
		// screen and places a new AdView, as a view has one parent and an AdView takes its unit id once.
		AndroidJavaObject oldLayout = BannerAd.Call<AndroidJavaObject> ("getParent");
		if (oldLayout != null)
		{
			oldLayout.Call<AndroidJavaObject> ("getParent").Call ("removeView", oldLayout);
			BannerAd.Call ("destroy");
			BannerAd = new AndroidJavaObject ("com.google.android.gms.ads.AdView", activityContext);
		}
		activityContext.Call ("addContentView", bannerLayout, bannerLayoutParams);
		// The AdView fills its LinearLayout container in both directions.
		AndroidJavaObject bannerParams = new AndroidJavaObject ("android.widget.LinearLayout$LayoutParams", -1, -1);
		bannerLayout.Call ("addView", BannerAd, bannerParams);
		BannerAd.Call ("setAdUnitId", bannerUID);
		BannerAd.Call ("setAdSize", adSize.GetStatic<AndroidJavaObject> ("BANNER"));
		BannerAd.Call ("loadAd", request);
	}

	/// <summary>
	/// ビデオリワード広告 (RewardedVideoAd)
	/// </summary>
	/// 
	static public void initRewardedVideoAd(string uid){
		// Unlike initBannerAd, this starts no load, so loadRewardedVideoAd must be called
		// afterwards.
		rewardedUID = uid;
	}

	static public void loadRewardedVideoAd() {
		new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity")
		.Call ("runOnUiThread", new AndroidJavaRunnable (requestloadRewardedVideoAd));
		Print ("call loadRewardedVideoAd");
	}

	static public bool isRewardedVideoAdLoaded() {
		return rewardedVideoAd.Call<bool> ("isLoaded");
	}

	static public void showRewardedVideoAd() {
		new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity")
		.Call ("runOnUiThread", new AndroidJavaRunnable (requestshowReward));
		Print ("call showRewardedVideoAd");
	}

	static public void requestshowReward(){
		rewardedVideoAd.Call("show");
	}

	static public void requestloadRewardedVideoAd(){
		AndroidJavaObject request = new AndroidJavaObject ("com.google.android.gms.ads.AdRequest$Builder").Call<AndroidJavaObject> ("build");
		// The rewarded API takes the unit id with each loadAd call instead of through a setter.
		rewardedVideoAd.Call ("loadAd", rewardedUID, request);
	}

	static public void loadInterstitialAd() {
		new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity")
		.Call ("runOnUiThread", new AndroidJavaRunnable (requestLoadInterstitialAd));
		Print ("loadInterstitialAd");
	}

    static public void showPromo(){
        // Calls a Java method named showActive on the activity, so the app's activity class must
        // define it.
        activityContext.Call("showActive");
        Print("show promo");
    }
}
