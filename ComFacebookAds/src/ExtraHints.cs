/*
 * Managed peer for the Java class com/facebook/ads/ExtraHints. It exposes no callable members,
 * only its type registration and the constructor that wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/ExtraHints", DoNotGenerateAcw = true)]
	public partial class ExtraHints : Java.Lang.Object {
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/ExtraHints", typeof (ExtraHints));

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

		protected ExtraHints (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
