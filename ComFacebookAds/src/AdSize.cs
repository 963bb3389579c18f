/*
 * Wraps the Java class com/facebook/ads/AdSize so that C# code can pass a size into the AdView
 * constructor. The one size it exposes is read from a Java static field on every access to the
 * property; it is not cached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/AdSize", DoNotGenerateAcw = true)]
	public partial class AdSize : Java.Lang.Object {
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AdSize", typeof (AdSize));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AdSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("BANNER_HEIGHT_50")]
		public static AdSize BannerHeight50 {
			get {
				// The lookup key is the field name and its JNI type descriptor, joined by a dot.
				const string __id = "BANNER_HEIGHT_50.Lcom/facebook/ads/AdSize;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives the local reference from the field read to this call, so
				// the caller must not delete it.
				return Java.Lang.Object.GetObject<AdSize> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
