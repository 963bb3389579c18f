/*
 * Wraps the Java class com/facebook/ads/RewardData, built from a user id and a currency string.
 * The constructor turns both strings into Java strings and creates the Java object through its
 * two-string constructor signature. In the finally block it deletes both local string references,
 * whether or not creation succeeds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/RewardData", DoNotGenerateAcw = true)]
	public partial class RewardData : Java.Lang.Object {
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/RewardData", typeof (RewardData));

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

		protected RewardData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe RewardData (string userID, string currency)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when this wrapper already holds a Java object, so the Java
			// object is never made twice.
			if (Handle != IntPtr.Zero)
				return;
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_currency = JNIEnv.NewString (currency);
			try {
				// The slot order must match the descriptor: the user id goes first, then the
				// currency.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_userID);
				__args [1] = new JniArgumentValue (native_currency);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// From here on, the wrapper owns the reference to the new Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_currency);
			}
		}
	}
}
