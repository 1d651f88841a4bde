// The start: plays the game's part that Unity would, with the three ad unit ids as arguments.
public class Example
{
	public static void Main (string[] args)
	{
		Admob.Start ();
		Admob.initBannerAd (args[0]);
		Admob.initInterstitialAd (args[1]);
		Admob.loadInterstitialAd ();
		if (Admob.isInterstitialAdLoaded ())
			Admob.showInterstitialAd ();
		Admob.initRewardedVideoAd (args[2]);
		Admob.loadRewardedVideoAd ();
		if (Admob.isRewardedVideoAdLoaded ())
			Admob.showRewardedVideoAd ();
		Admob.showPromo ();
	}
}
