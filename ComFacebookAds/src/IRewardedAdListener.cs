/*
 * Declares the three rewarded-ad callbacks and a Java-registered implementor that turns each
 * callback into a C# EventHandler call. The implementor keeps the sender given at construction and
 * passes it with a new, empty EventArgs each time. __IsEmpty tells whether any handler is still
 * attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/RewardedAdListener", "", "")]
	public partial interface IRewardedAdListener : IJavaObject {
		[Register ("onRewardedAdCompleted", "()V", "")]
		void OnRewardedAdCompleted ();

		[Register ("onRewardedAdServerFailed", "()V", "")]
		void OnRewardedAdServerFailed ();

		[Register ("onRewardedAdServerSucceeded", "()V", "")]
		void OnRewardedAdServerSucceeded ();
	}

	/// <summary>
	/// The Java listener behind InterstitialAd's rewarded events; each callback raises its handler
	/// with the ad as the sender.
	/// </summary>
	[Register ("mono/com/facebook/ads/RewardedAdListenerImplementor")]
	internal sealed partial class IRewardedAdListenerImplementor : Java.Lang.Object, IRewardedAdListener {
		object sender;

		public IRewardedAdListenerImplementor (object sender)
		{
			this.sender = sender;
		}

		public EventHandler OnRewardedAdCompletedHandler;

		public void OnRewardedAdCompleted ()
		{
			// The handler is copied to a local first, so one removed between the null check and
			// the call cannot cause a NullReferenceException.
			var __h = OnRewardedAdCompletedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler OnRewardedAdServerFailedHandler;

		public void OnRewardedAdServerFailed ()
		{
			var __h = OnRewardedAdServerFailedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler OnRewardedAdServerSucceededHandler;

		public void OnRewardedAdServerSucceeded ()
		{
			var __h = OnRewardedAdServerSucceededHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// This is true only when all three handlers are null; a single attached handler makes it
		/// false.
		/// </summary>
		internal static bool __IsEmpty (IRewardedAdListenerImplementor value)
		{
			return value.OnRewardedAdCompletedHandler == null && value.OnRewardedAdServerFailedHandler == null && value.OnRewardedAdServerSucceededHandler == null;
		}
	}
}
