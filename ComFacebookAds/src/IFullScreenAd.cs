/*
 * Describes a full-screen ad as an Ad that hands out two builders, one for load settings and one
 * for show settings. Each builder's Build gives the matching config object, and the config types
 * expose nothing more to C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/FullScreenAd", "", "")]
	public partial interface IFullScreenAd : IAd {
		[Register ("buildLoadAdConfig", "()Lcom/facebook/ads/Ad$LoadConfigBuilder;", "")]
		IAdLoadConfigBuilder BuildLoadAdConfig ();

		[Register ("buildShowAdConfig", "()Lcom/facebook/ads/FullScreenAd$ShowConfigBuilder;", "")]
		IFullScreenAdShowConfigBuilder BuildShowAdConfig ();
	}

	[Register ("com/facebook/ads/FullScreenAd$ShowAdConfig", "", "")]
	public partial interface IFullScreenAdShowAdConfig : IJavaObject {
	}

	[Register ("com/facebook/ads/FullScreenAd$ShowConfigBuilder", "", "")]
	public partial interface IFullScreenAdShowConfigBuilder : IJavaObject {
		[Register ("build", "()Lcom/facebook/ads/FullScreenAd$ShowAdConfig;", "")]
		IFullScreenAdShowAdConfig Build ();
	}
}
