/*
 * Managed peer for the Java class com/facebook/ads/AdError. It exposes no members of its own, only
 * the JNI plumbing that lets an existing Java error object, such as one handed to a listener, be
 * wrapped as this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/AdError", DoNotGenerateAcw = true)]
	public partial class AdError : Java.Lang.Object {
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AdError", typeof (AdError));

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

		protected AdError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
