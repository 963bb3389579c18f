/*
 * Mirrors three Java interfaces: Ad, its nested LoadAdConfig, and LoadConfigBuilder, whose WithBid
 * returns a builder so that calls chain before Build gives the config.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/Ad", "", "")]
	public partial interface IAd : IJavaObject {
	}

	[Register ("com/facebook/ads/Ad$LoadAdConfig", "", "")]
	public partial interface IAdLoadAdConfig : IJavaObject {
	}

	[Register ("com/facebook/ads/Ad$LoadConfigBuilder", "", "")]
	public partial interface IAdLoadConfigBuilder : IJavaObject {
		[Register ("build", "()Lcom/facebook/ads/Ad$LoadAdConfig;", "")]
		IAdLoadAdConfig Build ();

		[Register ("withBid", "(Ljava/lang/String;)Lcom/facebook/ads/Ad$LoadConfigBuilder;", "")]
		IAdLoadConfigBuilder WithBid (string p0);
	}
}
