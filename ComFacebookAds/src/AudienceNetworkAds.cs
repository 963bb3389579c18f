/*
 * Exposes the static Java method com/facebook/ads/AudienceNetworkAds.initialize to C#. Initialize
 * puts the context handle into a one-slot JNI argument array on the stack and makes a static void
 * call, so nothing comes back to the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/AudienceNetworkAds", DoNotGenerateAcw = true)]
	public partial class AudienceNetworkAds : Java.Lang.Object {
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AudienceNetworkAds", typeof (AudienceNetworkAds));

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

		protected AudienceNetworkAds (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("initialize", "(Landroid/content/Context;)V", "")]
		public static unsafe void Initialize (Android.Content.Context context)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is passed to Java as a null reference instead of failing on this
			// side.
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
			_members.StaticMethods.InvokeVoidMethod ("initialize.(Landroid/content/Context;)V", __args);
		}
	}
}
