// Stand-in for the Java side of the Audience Network SDK (an ad service), reached by the
// binding in ComFacebookAds through the JNI stand-in. No network: a load fills with a blank
// placeholder ad, unless a test has set NoFill, and what happens is written to the device log.
using Android.Runtime;

namespace com.facebook.ads {
	/// <summary>
	/// Loads on an InterstitialAd merge any listeners and reward data from the load config into the
	/// ad. They either fill or, when NoFill is set, fail with code 1001, reporting through
	/// JNIEnv.Call to the listener. show consumes a loaded ad and fires the display and
	/// rewarded-completion callbacks, while a banner load only logs.
	/// </summary>
	public static class AudienceNetworkAds {
		/// <summary>Set by a test's own call only: loads then answer "no fill".</summary>
		public static bool NoFill;
		public static bool Initialized;

		public static void initialize (object context) => Initialized = true;
	}

	public class AdError (int code, string message) {
		public const int NO_FILL_ERROR_CODE = 1001;
		public int ErrorCode { get; } = code;
		public string ErrorMessage { get; } = message;
	}

	public class AdSize (int width, int height) {
		public static readonly AdSize BANNER_HEIGHT_50 = new AdSize (-1, 50);
		public int Width { get; } = width;
		public int Height { get; } = height;
	}

	public class AdView (object context, string placementId, AdSize adSize) {
		public object Context { get; } = context;
		public string PlacementId { get; } = placementId;
		public AdSize Size { get; } = adSize;

		public void loadAd () => Android.Device.Log.Add ($"ad: banner {PlacementId} ({Size.Height}dp) loaded");
	}

	public class InterstitialAd (object context, string placementId) {
		public object Context { get; } = context;
		public string PlacementId { get; } = placementId;
		public object Listener { get; private set; }
		public object RewardedListener { get; private set; }
		public object ExtraHints { get; private set; }
		public object CacheFlags { get; private set; }
		public object RewardData { get; private set; }
		public string Bid { get; private set; }
		bool loaded, invalidated;

		public string getPlacementId () => PlacementId;
		public bool isAdLoaded () => loaded;
		/// <summary>
		/// This turns true only through destroy here; the SDK also reports an expired ad as
		/// invalidated.
		/// </summary>
		public bool isAdInvalidated () => invalidated;
		public void destroy () => (invalidated, loaded) = (true, false);
		public void setAdListener (object listener) => Listener = listener;
		public void setRewardedAdListener (object listener) => RewardedListener = listener;
		public void setExtraHints (object extraHints) => ExtraHints = extraHints;
		public InterstitialAdLoadConfigBuilder buildLoadAdConfig () => new InterstitialAdLoadConfigBuilder ();
		public InterstitialAdShowConfigBuilder buildShowAdConfig () => new InterstitialAdShowConfigBuilder ();
		public void loadAd () => Load (new InterstitialLoadAdConfig ());
		public void loadAd (Java.Util.EnumSet cacheFlags) => Load (new InterstitialLoadAdConfig { CacheFlags = cacheFlags });
		public void loadAd (InterstitialLoadAdConfig config) => Load (config);
		public void loadAdFromBid (string bid) => Load (new InterstitialLoadAdConfig { Bid = bid });
		public void loadAdFromBid (Java.Util.EnumSet cacheFlags, string bid) => Load (new InterstitialLoadAdConfig { CacheFlags = cacheFlags, Bid = bid });

		/// <summary>A config's listeners and reward data replace the ad's; its bid and cache flags are this load's.</summary>
		void Load (InterstitialLoadAdConfig config)
		{
			Listener = config.Listener ?? Listener;
			RewardedListener = config.RewardedListener ?? RewardedListener;
			RewardData = config.RewardData ?? RewardData;
			(Bid, CacheFlags) = (config.Bid, config.CacheFlags);
			var bid = Bid == null ? "" : " from bid " + Bid;
			if (AudienceNetworkAds.NoFill) {
				loaded = false;
				Android.Device.Log.Add ($"ad: interstitial {PlacementId}{bid}: no fill");
				JNIEnv.Call (Listener, "onError.(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V", this, new AdError (AdError.NO_FILL_ERROR_CODE, "No fill"));
				return;
			}
			// The listener hears the result before loadAd returns, unlike the SDK, which reports
			// load results later.
			loaded = true;
			Android.Device.Log.Add ($"ad: interstitial {PlacementId}{bid} loaded");
			JNIEnv.Call (Listener, "onAdLoaded.(Lcom/facebook/ads/Ad;)V", this);
		}

		/// <summary>
		/// Unlike the SDK, no dismissal callback ever follows the display one here.
		/// </summary>
		public bool show ()
		{
			if (!loaded)
				return false;
			loaded = false;
			Android.Device.Log.Add ($"ad: interstitial {PlacementId} shown");
			JNIEnv.Call (Listener, "onInterstitialDisplayed.(Lcom/facebook/ads/Ad;)V", this);
			JNIEnv.Call (RewardedListener, "onRewardedAdCompleted.()V");
			return true;
		}

		public bool show (InterstitialShowAdConfig config) => show ();

		public class InterstitialAdLoadConfigBuilder {
			readonly InterstitialLoadAdConfig config = new InterstitialLoadAdConfig ();

			public InterstitialAdLoadConfigBuilder withAdListener (object listener) { config.Listener = listener; return this; }
			public InterstitialAdLoadConfigBuilder withBid (string bid) { config.Bid = bid; return this; }
			public InterstitialAdLoadConfigBuilder withCacheFlags (Java.Util.EnumSet cacheFlags) { config.CacheFlags = cacheFlags; return this; }
			public InterstitialAdLoadConfigBuilder withRewardData (object rewardData) { config.RewardData = rewardData; return this; }
			public InterstitialAdLoadConfigBuilder withRewardedAdListener (object listener) { config.RewardedListener = listener; return this; }
			public InterstitialLoadAdConfig build () => config;
		}

		public class InterstitialLoadAdConfig {
			public object Listener, RewardedListener, CacheFlags, RewardData;
			public string Bid;
		}

		public class InterstitialAdShowConfigBuilder {
			public InterstitialShowAdConfig build () => new InterstitialShowAdConfig ();
		}

		public class InterstitialShowAdConfig {
		}
	}

	public class RewardData (string userId, string currency) {
		public string UserId { get; } = userId;
		public string Currency { get; } = currency;
	}

	public class ExtraHints (string contentUrl) {
		public string ContentUrl { get; } = contentUrl;
	}
}
