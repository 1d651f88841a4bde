// Stand-in for the Java side (Java, Android, Unity's Android player and the AdMob SDK), which
// cannot run here: the classes and members that Admob calls, under their Java names. No ad
// server exists: an ad keeps its unit id and whether it is loaded.
using System;

namespace java.io
{
	public class PrintStream
	{
		public void println (string x)
		{
			Console.WriteLine (x);
		}
	}
}

namespace java.lang
{
	public class System
	{
		public static java.io.PrintStream @out = new java.io.PrintStream ();
	}
}

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static UnityPlayerActivity currentActivity = new UnityPlayerActivity ();
	}

	public class UnityPlayerActivity
	{
		public void runOnUiThread (UnityEngine.AndroidJavaRunnable action)
		{
			action ();
		}

		readonly android.widget.FrameLayout content = new android.widget.FrameLayout ();

		public void addContentView (android.view.View view, android.widget.FrameLayout.LayoutParams layoutParams)
		{
			content.addView (view, layoutParams);
			Console.WriteLine (view.GetType ().Name + " added at gravity " + layoutParams.gravity);
		}

		// The host activity's own method, which Admob's promo needs it to define.
		public void showActive ()
		{
			Console.WriteLine ("showActive");
		}
	}
}

namespace android.view
{
	// A view has one parent at a time: adding one that has a parent throws, as on Android.
	public class View
	{
		internal ViewGroup parent;

		public ViewGroup getParent ()
		{
			return parent;
		}
	}

	public class ViewGroup : View
	{
		public void addView (View child, object layoutParams)
		{
			if (child.parent != null)
				throw new InvalidOperationException ("The specified child already has a parent.");
			child.parent = this;
		}

		public void removeView (View child)
		{
			child.parent = null;
			Console.WriteLine (child.GetType ().Name + " removed");
		}
	}
}

namespace android.widget
{
	public class LinearLayout : android.view.ViewGroup
	{
		public LinearLayout (object context)
		{
		}

		public class LayoutParams
		{
			public LayoutParams (int width, int height)
			{
			}
		}
	}

	public class FrameLayout : android.view.ViewGroup
	{
		public class LayoutParams
		{
			public int gravity;

			public LayoutParams (int width, int height)
			{
			}
		}
	}
}

namespace com.google.android.gms.ads
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize BANNER = new AdSize ();
	}

	// A view, since AdView is one.
	public class Ad : global::android.view.View
	{
		string unitId;
		bool loaded;

		public void setAdUnitId (string adUnitId)
		{
			unitId = adUnitId;
		}

		public void loadAd (AdRequest request)
		{
			if (string.IsNullOrEmpty (unitId))
				return;
			loaded = true;
			Console.WriteLine (GetType ().Name + " " + unitId + " loaded");
		}

		public bool isLoaded ()
		{
			return loaded;
		}

		public void show ()
		{
			if (loaded)
				Console.WriteLine (GetType ().Name + " " + unitId + " shown");
		}

		public void destroy ()
		{
			loaded = false;
			Console.WriteLine (GetType ().Name + " " + unitId + " destroyed");
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd (object context)
		{
		}
	}

	public class AdView : Ad
	{
		public AdView (object context)
		{
		}

		public void setAdSize (AdSize adSize)
		{
		}
	}

	public class RewardedVideoAd : Ad
	{
		public void loadAd (string adUnitId, AdRequest request)
		{
			setAdUnitId (adUnitId);
			loadAd (request);
		}
	}

	public static class MobileAds
	{
		public static RewardedVideoAd getRewardedVideoAdInstance (object context)
		{
			return new RewardedVideoAd ();
		}
	}
}
