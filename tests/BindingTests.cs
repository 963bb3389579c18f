/*
 * Tests the C# bindings of the interstitial ad against its Java peer. Each test gets a fresh ad
 * for "placement-7" on the application context, calls wrapper methods, and reads the peer through
 * JavaSide to see what reached it. Listener records each callback as a string in Heard, so tests
 * can check which callbacks ran and in what order. Event subscriptions are checked by whether the
 * peer holds a rewarded listener.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Com.Facebook.Ads;
using Xunit;

namespace App2.Tests {
	/// <summary>A C# listener, as an app writes one: it notes what the ad tells it.</summary>
	class Listener : Java.Lang.Object, IInterstitialAdListener, IRewardedAdListener {
		/// <summary>
		/// Entries are added in the order the ad calls back, and tests compare the whole sequence.
		/// </summary>
		public readonly List<string> Heard = new ();
		/// <summary>
		/// Casting the sender back checks that the callback hands over an InterstitialAd wrapper.
		/// </summary>
		public void OnInterstitialDisplayed (IAd p0) => Heard.Add ("displayed " + ((InterstitialAd) p0).PlacementId);
		public void OnInterstitialDismissed (IAd p0) => Heard.Add ("dismissed");
		/// <summary>
		/// The code is read from the AdError's Java peer; a no-fill load gives 1001.
		/// </summary>
		public void OnError (IAd p0, AdError p1) => Heard.Add ("error " + ((com.facebook.ads.AdError) JNIEnv.JavaObject (p1.Handle)).ErrorCode);
		public void OnAdLoaded (IAd p0) => Heard.Add ("loaded " + ((InterstitialAd) p0).PlacementId);
		public void OnAdClicked (IAd p0) => Heard.Add ("clicked");
		public void OnLoggingImpression (IAd p0) => Heard.Add ("impression");
		public void OnRewardedAdCompleted () => Heard.Add ("completed");
		public void OnRewardedAdServerFailed () => Heard.Add ("server failed");
		public void OnRewardedAdServerSucceeded () => Heard.Add ("server succeeded");
	}

	/// <summary>
	/// An empty EnumSet subclass, so a test can pass an instance through the load calls and compare
	/// it with what the peer holds.
	/// </summary>
	class CacheFlags : Java.Util.EnumSet {
	}

	public class BindingTests : DeviceTest {
		readonly InterstitialAd ad = new InterstitialAd (Application.Context, "placement-7");
		readonly Listener listener = new Listener ();

		/// <summary>
		/// Resolves the Java object behind the wrapper's handle so tests can read fields that the
		/// binding does not expose.
		/// </summary>
		com.facebook.ads.InterstitialAd JavaSide => (com.facebook.ads.InterstitialAd) JNIEnv.JavaObject (ad.Handle);

		[Fact]
		public void PlacementIdComesBack ()
		{
			Assert.Equal ("placement-7", ad.PlacementId);
			Assert.Same (Application.Context, JavaSide.Context);
		}

		[Fact]
		public void LoadsInEachFormAndReportsItsState ()
		{
			var flags = new CacheFlags ();
			Assert.False (ad.IsAdLoaded);
			ad.LoadAdFromBid ("bid-42");
			Assert.True (ad.IsAdLoaded);
			Assert.Equal ("bid-42", JavaSide.Bid);
			// Each load form overwrites the bid. LoadAd with flags alone leaves the bid null, and
			// a plain LoadAd writes the loaded line as the last log entry.
			ad.LoadAdFromBid (flags, "bid-43");
			Assert.Equal (("bid-43", flags), (JavaSide.Bid, JavaSide.CacheFlags));
			ad.LoadAd (flags);
			Assert.Equal ((null, flags), (JavaSide.Bid, JavaSide.CacheFlags));
			ad.LoadAd ();
			Assert.Equal ("ad: interstitial placement-7 loaded", Android.Device.Log [^1]);
			Assert.False (ad.IsAdInvalidated);
		}

		[Fact]
		public void ShowIsTrueOnlyForALoadedAd ()
		{
			ad.SetAdListener (listener);
			// Showing before a load returns false and calls no listener. A successful show unloads
			// the ad, so showing again returns false.
			Assert.False (ad.Show ());
			Assert.Empty (listener.Heard);
			ad.LoadAd ();
			Assert.True (ad.Show ());
			Assert.False (ad.IsAdLoaded);
			Assert.False (ad.Show ());
			Assert.Equal (new [] { "loaded placement-7", "displayed placement-7" }, listener.Heard);
		}

		[Fact]
		public void NoFillReachesOnErrorAndLeavesTheAdUnloaded ()
		{
			// With no fill, the load reaches OnError with 1001 and nothing else, and the ad stays
			// unloaded.
			com.facebook.ads.AudienceNetworkAds.NoFill = true;
			ad.SetAdListener (listener);
			ad.LoadAd ();
			Assert.Equal (new [] { "error 1001" }, listener.Heard);
			Assert.False (ad.IsAdLoaded);
		}

		[Fact]
		public void RewardedEventsSetTheJavaListenerAndComeFromTheAd ()
		{
			var senders = new List<object> ();
			EventHandler completed = (s, e) => senders.Add (s);
			// The first handler installs a Java rewarded listener. The sender is the ad wrapper,
			// and only the completed event fires on show. Removing one handler keeps the same
			// implementor while another event is still subscribed.
			ad.RewardedAdCompleted += completed;
			ad.RewardedAdServerFailed += completed;
			var implementor = JavaSide.RewardedListener;
			Assert.NotNull (implementor);
			ad.LoadAd ();
			ad.Show ();
			Assert.Equal (new object [] { ad }, senders);
			ad.RewardedAdCompleted -= completed;
			Assert.Same (implementor, JavaSide.RewardedListener);
		}

		[Fact]
		public void RemovingTheLastRewardedHandlerClearsTheListener ()
		{
			var raised = 0;
			EventHandler completed = (s, e) => raised++;
			ad.RewardedAdCompleted += completed;
			ad.RewardedAdCompleted -= completed;
			// Once the last handler is gone, the peer's rewarded listener is null, and a show
			// raises nothing.
			Assert.Null (JavaSide.RewardedListener);
			ad.LoadAd ();
			Assert.True (ad.Show ());
			Assert.Equal (0, raised);
		}

		[Fact]
		public void ConfigsCarryTheirSettingsIntoLoadAndShow ()
		{
			var flags = new CacheFlags ();
			// The config carries the bid, flags, reward data and both listeners into the peer.
			// Because the same Listener is the rewarded listener, "completed" follows "displayed"
			// after the show.
			var config = ad.BuildLoadAdConfig ().WithAdListener (listener).WithBid ("bid-9").WithCacheFlags (flags)
				.WithRewardData (new RewardData ("user-1", "coins")).WithRewardedAdListener (listener).Build ();
			ad.LoadAd (config);
			Assert.Equal (("bid-9", flags), (JavaSide.Bid, JavaSide.CacheFlags));
			Assert.Equal ("user-1 coins", ((com.facebook.ads.RewardData) JavaSide.RewardData) is var r ? r.UserId + " " + r.Currency : null);
			Assert.True (ad.Show (ad.BuildShowAdConfig ().Build ()));
			Assert.Equal (new [] { "loaded placement-7", "displayed placement-7", "completed" }, listener.Heard);
		}

		[Fact]
		public void AWrapperRefusesAJavaObjectOfAnotherClass ()
		{
			var showConfig = JNIEnv.Ref (new com.facebook.ads.InterstitialAd.InterstitialShowAdConfig ());
			// A Java show config cannot be wrapped as the load config builder, and the attempt
			// throws InvalidCastException.
			Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<InterstitialAd.IInterstitialAdLoadConfigBuilder> (showConfig, JniHandleOwnership.DoNotTransfer));
		}

		[Fact]
		public void ExtraHintsRewardedListenerAndDestroy ()
		{
			// TransferLocalRef hands the local reference to the wrapper.
			var hints = Java.Lang.Object.GetObject<ExtraHints> (JNIEnv.Ref (new com.facebook.ads.ExtraHints ("https://example.test/page")), JniHandleOwnership.TransferLocalRef);
			ad.SetExtraHints (hints);
			Assert.Equal ("https://example.test/page", ((com.facebook.ads.ExtraHints) JavaSide.ExtraHints).ContentUrl);
			ad.SetRewardedAdListener (listener);
			ad.LoadAd ();
			ad.Show ();
			// The listener is registered only as a rewarded listener, so it hears "completed" and
			// nothing about loading or display.
			Assert.Equal (new [] { "completed" }, listener.Heard);
			ad.LoadAd ();
			// Destroy on a loaded ad both invalidates it and clears its loaded state.
			ad.Destroy ();
			Assert.True (ad.IsAdInvalidated);
			Assert.False (ad.IsAdLoaded);
		}
	}
}
