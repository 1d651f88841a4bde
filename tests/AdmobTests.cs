using System;
using System.IO;
using Xunit;

public class AdmobTests
{
	// Starts Admob, runs a job and returns all that both wrote.
	static string Run (Action job)
	{
		StringWriter output = new StringWriter ();
		// From here on, every line written through Console by Admob or by the stubs lands in this
		// writer, in call order.
		Console.SetOut (output);
		Admob.Start ();
		job ();
		return output.ToString ();
	}

	[Fact]
	public void StartBindsTheActivity ()
	{
		Assert.Equal ("[GN Admob] Init Admod Activity\n", Run (() => { }));
	}

	[Fact]
	public void PrintTagsTheLine ()
	{
		Assert.EndsWith ("[GN Admob] hello\n", Run (() => Admob.Print ("hello")));
	}

	[Fact]
	public void BannerIsPinnedToTheBottomAndLoaded ()
	{
		// 80 is Android's Gravity.BOTTOM. The LinearLayout, not the AdView, goes onto the
		// activity, and the ad loads only after it is placed.
		Assert.EndsWith ("LinearLayout added at gravity 80\nAdView banner-1 loaded\n[GN Admob] initBannerAd\n",
			Run (() => Admob.initBannerAd ("banner-1")));
		// A second call replaces the banner rather than adding the same AdView to a second parent.
		Assert.EndsWith ("LinearLayout removed\nAdView banner-1 destroyed\nLinearLayout added at gravity 80\nAdView banner-2 loaded\n[GN Admob] initBannerAd\n",
			Run (() => { Admob.initBannerAd ("banner-1"); Admob.initBannerAd ("banner-2"); }));
	}

	[Fact]
	public void InterstitialShowsOnlyOnceLoaded ()
	{
		string output = Run (() =>
		{
			Admob.initInterstitialAd ("inter-1");
			// Nothing from the ad appears for this call, because the stub's show() prints only
			// once the ad is loaded. Only Admob's own line is written.
			Admob.showInterstitialAd ();
			Assert.False (Admob.isInterstitialAdLoaded ());
			Admob.loadInterstitialAd ();
			Assert.True (Admob.isInterstitialAdLoaded ());
			Admob.showInterstitialAd ();
		});
		Assert.EndsWith ("[GN Admob] call showInterstitialAd\nInterstitialAd inter-1 loaded\n[GN Admob] loadInterstitialAd\n"
			+ "InterstitialAd inter-1 shown\n[GN Admob] call showInterstitialAd\n", output);
	}

	[Fact]
	public void RewardedVideoIsLoadedOnlyOnceLoadedAndShows ()
	{
		string output = Run (() =>
		{
			Admob.initRewardedVideoAd ("reward-1");
			Assert.False (Admob.isRewardedVideoAdLoaded ());
			Admob.loadRewardedVideoAd ();
			Assert.True (Admob.isRewardedVideoAdLoaded ());
			Admob.showRewardedVideoAd ();
		});
		Assert.EndsWith ("RewardedVideoAd reward-1 shown\n[GN Admob] call showRewardedVideoAd\n", output);
	}

	[Fact]
	public void PromoCallsTheActivity ()
	{
		Assert.EndsWith ("showActive\n[GN Admob] show promo\n", Run (Admob.showPromo));
	}
}
