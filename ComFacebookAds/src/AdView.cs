/*
 * Wraps the Java banner view com/facebook/ads/AdView as an Android RelativeLayout. The public
 * constructor creates the Java object from a context, a placement id and a size, and LoadAd calls
 * Java's loadAd. When Java calls loadAd, n_LoadAd finds the C# wrapper and runs its LoadAd, so an
 * override in C# takes part.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/AdView", DoNotGenerateAcw = true)]
	public partial class AdView : Android.Widget.RelativeLayout, IAd {
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AdView", typeof (AdView));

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

		protected AdView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/AdSize;)V", "")]
		public unsafe AdView (Android.Content.Context context, string placementId, AdSize adSize)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this wrapper already has a Java object, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			// This is a local reference, and it is deleted in the finally block whether or not
			// construction throws.
			IntPtr native_placementId = JNIEnv.NewString (placementId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue (native_placementId);
				__args [2] = new JniArgumentValue (adSize == null ? IntPtr.Zero : adSize.Handle);
				// Passing GetType() means a C# subclass is created as its own Java class;
				// SetHandle binds this wrapper to the new object between the two steps.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/AdSize;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/AdSize;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_placementId);
			}
		}

		static Delegate cb_loadAd;
		static Delegate GetLoadAdHandler ()
		{
			// The delegate is built on first use and then reused for every later registration.
			if (cb_loadAd == null)
				cb_loadAd = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_LoadAd));
			return cb_loadAd;
		}

		static void n_LoadAd (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller, so the
			// wrapper must not delete it.
			var __this = Java.Lang.Object.GetObject<AdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadAd ();
		}

		[Register ("loadAd", "()V", "GetLoadAdHandler")]
		public virtual unsafe void LoadAd ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAd.()V", this, null);
		}
	}
}
