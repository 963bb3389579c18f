using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	/// <summary>
	/// Implemented in C#; the Java side reaches each method through the name and signature in its
	/// Register attribute.
	/// </summary>
	[Register ("com/facebook/ads/InterstitialAdListener", "", "")]
	public partial interface IInterstitialAdListener : IJavaObject {
		[Register ("onInterstitialDisplayed", "(Lcom/facebook/ads/Ad;)V", "")]
		void OnInterstitialDisplayed (IAd p0);

		[Register ("onInterstitialDismissed", "(Lcom/facebook/ads/Ad;)V", "")]
		void OnInterstitialDismissed (IAd p0);

		[Register ("onError", "(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V", "")]
		void OnError (IAd p0, AdError p1);

		[Register ("onAdLoaded", "(Lcom/facebook/ads/Ad;)V", "")]
		void OnAdLoaded (IAd p0);

		[Register ("onAdClicked", "(Lcom/facebook/ads/Ad;)V", "")]
		void OnAdClicked (IAd p0);

		[Register ("onLoggingImpression", "(Lcom/facebook/ads/Ad;)V", "")]
		void OnLoggingImpression (IAd p0);
	}
}
