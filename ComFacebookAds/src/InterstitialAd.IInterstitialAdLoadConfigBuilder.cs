/*
 * Binds a Java builder for interstitial load configs, and the config it builds, to managed
 * interfaces, so managed code can call the Java builder and Java can call managed implementations
 * of it. Each Register attribute pairs a Java method name and JNI signature with a connector
 * string naming a static Get…Handler on the invoker. That handler lazily creates a delegate to an
 * n_ method, which Java calls, and which wraps the Java arguments and forwards to the managed
 * implementation. The invoker wraps Java builders with no managed peer. Its constructor validates
 * the handle and caches the runtime class, and each call caches a method ID, marshals arguments
 * into a stack JValue array and wraps the returned local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	partial class InterstitialAd {
		/// <summary>
		/// The third Register argument names the invoker class used to wrap Java builders that have
		/// no managed implementation.
		/// </summary>
		[Register ("com/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder", "", "Com.Facebook.Ads.InterstitialAd/IInterstitialAdLoadConfigBuilderInvoker")]
		public interface IInterstitialAdLoadConfigBuilder : IAdLoadConfigBuilder, IJavaObject {
			/// <summary>
			/// 'new' is needed because the base interface also declares Build, returning the
			/// general IAdLoadAdConfig. The invoker's explicit implementation of the base member
			/// forwards here.
			/// </summary>
			[Register ("build", "()Lcom/facebook/ads/InterstitialAd$InterstitialLoadAdConfig;", "GetBuildHandler:Com.Facebook.Ads.InterstitialAd/IInterstitialAdLoadConfigBuilderInvoker, AudienceNetwork")]
			new IInterstitialLoadAdConfig Build ();

			/// <summary>
			/// Only Build and WithBid hide base members; they match the two explicit base-interface
			/// implementations at the end of the invoker. The other builder methods are new to this
			/// interface.
			/// </summary>
			[Register ("withAdListener", "(Lcom/facebook/ads/InterstitialAdListener;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;", "GetWithAdListener_Lcom_facebook_ads_InterstitialAdListener_Handler:Com.Facebook.Ads.InterstitialAd/IInterstitialAdLoadConfigBuilderInvoker, AudienceNetwork")]
			IInterstitialAdLoadConfigBuilder WithAdListener (IInterstitialAdListener p0);

			/// <summary>
			/// Narrows the base WithBid return type, so a chained call can still reach
			/// builder-specific methods such as WithAdListener or WithRewardData.
			/// </summary>
			[Register ("withBid", "(Ljava/lang/String;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;", "GetWithBid_Ljava_lang_String_Handler:Com.Facebook.Ads.InterstitialAd/IInterstitialAdLoadConfigBuilderInvoker, AudienceNetwork")]
			new IInterstitialAdLoadConfigBuilder WithBid (string p0);

			/// <summary>
			/// The flags travel as a Java EnumSet object rather than a managed enum value. The
			/// invoker passes a null set as a Java null.
			/// </summary>
			[Register ("withCacheFlags", "(Ljava/util/EnumSet;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;", "GetWithCacheFlags_Ljava_util_EnumSet_Handler:Com.Facebook.Ads.InterstitialAd/IInterstitialAdLoadConfigBuilderInvoker, AudienceNetwork")]
			IInterstitialAdLoadConfigBuilder WithCacheFlags (Java.Util.EnumSet p0);

			[Register ("withRewardData", "(Lcom/facebook/ads/RewardData;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;", "GetWithRewardData_Lcom_facebook_ads_RewardData_Handler:Com.Facebook.Ads.InterstitialAd/IInterstitialAdLoadConfigBuilderInvoker, AudienceNetwork")]
			IInterstitialAdLoadConfigBuilder WithRewardData (RewardData p0);

			[Register ("withRewardedAdListener", "(Lcom/facebook/ads/RewardedAdListener;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;", "GetWithRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_Handler:Com.Facebook.Ads.InterstitialAd/IInterstitialAdLoadConfigBuilderInvoker, AudienceNetwork")]
			IInterstitialAdLoadConfigBuilder WithRewardedAdListener (IRewardedAdListener p0);
		}

		/// <summary>
		/// DoNotGenerateAcw stops a Java callable wrapper from being generated. The invoker only
		/// wraps Java objects that already exist and is never instantiated from Java.
		/// </summary>
		[Register ("com/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder", DoNotGenerateAcw = true)]
		internal class IInterstitialAdLoadConfigBuilderInvoker : Java.Lang.Object, IInterstitialAdLoadConfigBuilder {
			/// <summary>
			/// 'new' hides the outer class's _members so this invoker resolves against the nested
			/// builder class instead.
			/// </summary>
			internal static new readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder", typeof (IInterstitialAdLoadConfigBuilderInvoker));

			/// <summary>
			/// Resolved by class name through the shared peer members, not per instance. Only
			/// Validate uses it, for the instance-of check; method IDs come from class_ref instead.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Every invoker instance returns the same static _members object.
			/// </summary>
			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance runtime class set in the constructor, not the static
			/// java_class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Holds a global reference to the object's own runtime class, so method IDs are looked
			/// up on the actual class rather than the interface.
			/// </summary>
			new IntPtr class_ref;

			/// <summary>
			/// Lets the runtime supply the managed peer for the handle. The transfer value decides
			/// whether the wrapper takes over the incoming reference or leaves it to the caller.
			/// </summary>
			public static IInterstitialAdLoadConfigBuilder GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Checked before the base constructor takes ownership, so a wrong-type handle
				// fails with InvalidCastException and is never wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.InterstitialAd.InterstitialAdLoadConfigBuilder"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The class global reference is owned by this invoker and must be deleted exactly
				// once; zeroing it makes repeated Dispose calls harmless.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				// The base class is disposed after the class reference is cleared, and it releases
				// the object's own handle.
				base.Dispose (disposing);
			}

			/// <summary>
			/// The transfer argument decides whether this wrapper becomes the owner of the
			/// validated handle.
			/// </summary>
			public IInterstitialAdLoadConfigBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is only valid during this call, so
				// it is promoted to a global one and the local is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Kept in a static field so the delegate is created once per type and stays reachable
			/// for as long as Java may call through it.
			/// </summary>
			static Delegate cb_build;
			/// <summary>
			/// Named by the connector string in the Build Register attribute. The runtime calls it
			/// to obtain the native callback when a managed class implementing the interface is
			/// registered with Java.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_Build));
				return cb_build;
			}

			/// <summary>
			/// Entry point when Java calls build on a managed implementation. jnienv and
			/// native__this come from JNI. The result is handed back as a new local reference for
			/// Java to own.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer is used because the this reference belongs to the JNI call frame
				// and must not be freed by the wrapper.
				var __this = Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			/// <summary>
			/// Zero means the method ID has not been looked up yet for this instance.
			/// </summary>
			IntPtr id_build;
			public IInterstitialLoadAdConfig Build ()
			{
				// Method IDs are looked up lazily once per invoker instance and cached; they stay
				// valid while class_ref is held.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/facebook/ads/InterstitialAd$InterstitialLoadAdConfig;");
				// The result is wrapped with TransferLocalRef, so the local reference from
				// CallObjectMethod is released by the wrapper.
				return Java.Lang.Object.GetObject<IInterstitialLoadAdConfig> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withAdListener_Lcom_facebook_ads_InterstitialAdListener_;
			/// <summary>
			/// Creates the delegate on first request and returns the cached one afterwards, with
			/// the same pattern as GetBuildHandler.
			/// </summary>
			static Delegate GetWithAdListener_Lcom_facebook_ads_InterstitialAdListener_Handler ()
			{
				if (cb_withAdListener_Lcom_facebook_ads_InterstitialAdListener_ == null)
					cb_withAdListener_Lcom_facebook_ads_InterstitialAdListener_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_WithAdListener_Lcom_facebook_ads_InterstitialAdListener_));
				return cb_withAdListener_Lcom_facebook_ads_InterstitialAdListener_;
			}

			/// <summary>
			/// Both the builder and the listener are wrapped without ownership, since JNI owns the
			/// incoming references. The returned builder is converted back to a Java local
			/// reference.
			/// </summary>
			static IntPtr n_WithAdListener_Lcom_facebook_ads_InterstitialAdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<IInterstitialAdListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithAdListener (p0));
			}

			IntPtr id_withAdListener_Lcom_facebook_ads_InterstitialAdListener_;
			/// <summary>
			/// unsafe is needed for the stackalloc JValue buffer below.
			/// </summary>
			public unsafe IInterstitialAdLoadConfigBuilder WithAdListener (IInterstitialAdListener p0)
			{
				if (id_withAdListener_Lcom_facebook_ads_InterstitialAdListener_ == IntPtr.Zero)
					id_withAdListener_Lcom_facebook_ads_InterstitialAdListener_ = JNIEnv.GetMethodID (class_ref, "withAdListener", "(Lcom/facebook/ads/InterstitialAdListener;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;");
				// One JValue for each Java parameter. The buffer lives on this method's stack and
				// is gone when the call returns.
				JValue* __args = stackalloc JValue [1];
				// A null listener is sent as a Java null; other values must derive from
				// Java.Lang.Object for the cast to succeed.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				// The Java call's local result is handed to the wrapper, so nothing is left to
				// delete here.
				return Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (JNIEnv.CallObjectMethod (Handle, id_withAdListener_Lcom_facebook_ads_InterstitialAdListener_, __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withBid_Ljava_lang_String_;
			/// <summary>
			/// Lazily builds and caches the withBid callback delegate.
			/// </summary>
			static Delegate GetWithBid_Ljava_lang_String_Handler ()
			{
				if (cb_withBid_Ljava_lang_String_ == null)
					cb_withBid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_WithBid_Ljava_lang_String_));
				return cb_withBid_Ljava_lang_String_;
			}

			/// <summary>
			/// Java calls this when the builder is implemented in managed code.
			/// </summary>
			static IntPtr n_WithBid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the Java string into a managed string without taking over the JNI
				// reference.
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithBid (p0));
			}

			IntPtr id_withBid_Ljava_lang_String_;
			public unsafe IInterstitialAdLoadConfigBuilder WithBid (string p0)
			{
				if (id_withBid_Ljava_lang_String_ == IntPtr.Zero)
					id_withBid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withBid", "(Ljava/lang/String;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;");
				// The Java string created here is deleted only after the call returns; an
				// exception thrown by the call skips that delete, since there is no finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The builder methods return a builder, which may be a different Java object from
				// this one; each result gets its own wrapper.
				var __ret = Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (JNIEnv.CallObjectMethod (Handle, id_withBid_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				// The result is held in __ret so that the string's local reference can be deleted
				// before returning.
				return __ret;
			}

			static Delegate cb_withCacheFlags_Ljava_util_EnumSet_;
			/// <summary>
			/// Lazily builds and caches the withCacheFlags callback delegate.
			/// </summary>
			static Delegate GetWithCacheFlags_Ljava_util_EnumSet_Handler ()
			{
				if (cb_withCacheFlags_Ljava_util_EnumSet_ == null)
					cb_withCacheFlags_Ljava_util_EnumSet_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_WithCacheFlags_Ljava_util_EnumSet_));
				return cb_withCacheFlags_Ljava_util_EnumSet_;
			}

			static IntPtr n_WithCacheFlags_Ljava_util_EnumSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The EnumSet is wrapped as a Java object without ownership.
				var p0 = Java.Lang.Object.GetObject<Java.Util.EnumSet> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithCacheFlags (p0));
			}

			IntPtr id_withCacheFlags_Ljava_util_EnumSet_;
			public unsafe IInterstitialAdLoadConfigBuilder WithCacheFlags (Java.Util.EnumSet p0)
			{
				if (id_withCacheFlags_Ljava_util_EnumSet_ == IntPtr.Zero)
					id_withCacheFlags_Ljava_util_EnumSet_ = JNIEnv.GetMethodID (class_ref, "withCacheFlags", "(Ljava/util/EnumSet;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;");
				JValue* __args = stackalloc JValue [1];
				// EnumSet is already a Java.Lang.Object subclass, so its Handle is read without a
				// cast. A null set becomes a Java null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				return Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (JNIEnv.CallObjectMethod (Handle, id_withCacheFlags_Ljava_util_EnumSet_, __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withRewardData_Lcom_facebook_ads_RewardData_;
			/// <summary>
			/// Lazily builds and caches the withRewardData callback delegate.
			/// </summary>
			static Delegate GetWithRewardData_Lcom_facebook_ads_RewardData_Handler ()
			{
				if (cb_withRewardData_Lcom_facebook_ads_RewardData_ == null)
					cb_withRewardData_Lcom_facebook_ads_RewardData_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_WithRewardData_Lcom_facebook_ads_RewardData_));
				return cb_withRewardData_Lcom_facebook_ads_RewardData_;
			}

			static IntPtr n_WithRewardData_Lcom_facebook_ads_RewardData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<RewardData> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithRewardData (p0));
			}

			IntPtr id_withRewardData_Lcom_facebook_ads_RewardData_;
			public unsafe IInterstitialAdLoadConfigBuilder WithRewardData (RewardData p0)
			{
				if (id_withRewardData_Lcom_facebook_ads_RewardData_ == IntPtr.Zero)
					id_withRewardData_Lcom_facebook_ads_RewardData_ = JNIEnv.GetMethodID (class_ref, "withRewardData", "(Lcom/facebook/ads/RewardData;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;");
				JValue* __args = stackalloc JValue [1];
				// RewardData is a bound class, so its Handle is used directly. A null value is
				// passed as a Java null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				return Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (JNIEnv.CallObjectMethod (Handle, id_withRewardData_Lcom_facebook_ads_RewardData_, __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_;
			/// <summary>
			/// Lazily builds and caches the withRewardedAdListener callback delegate.
			/// </summary>
			static Delegate GetWithRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_Handler ()
			{
				if (cb_withRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_ == null)
					cb_withRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_WithRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_));
				return cb_withRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_;
			}

			static IntPtr n_WithRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<IRewardedAdListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithRewardedAdListener (p0));
			}

			IntPtr id_withRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_;
			public unsafe IInterstitialAdLoadConfigBuilder WithRewardedAdListener (IRewardedAdListener p0)
			{
				if (id_withRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_ == IntPtr.Zero)
					id_withRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_ = JNIEnv.GetMethodID (class_ref, "withRewardedAdListener", "(Lcom/facebook/ads/RewardedAdListener;)Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;");
				JValue* __args = stackalloc JValue [1];
				// As in WithAdListener, the interface value is cast to Java.Lang.Object to reach
				// its handle. A null listener becomes a Java null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				return Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (JNIEnv.CallObjectMethod (Handle, id_withRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Explicit base-interface implementations forward to the typed members so both views
			/// call the same Java method.
			/// </summary>
			IAdLoadAdConfig IAdLoadConfigBuilder.Build()
			{
				// The typed result converts implicitly, because IInterstitialLoadAdConfig extends
				// IAdLoadAdConfig.
				return Build ();
			}

			IAdLoadConfigBuilder IAdLoadConfigBuilder.WithBid(string p0)
			{
				// The returned builder satisfies the base interface, because
				// IInterstitialAdLoadConfigBuilder extends IAdLoadConfigBuilder.
				return WithBid (p0);
			}
		}

		/// <summary>
		/// Has no members of its own. The Register attribute names the invoker used to wrap config
		/// objects that come back from Java, such as the result of Build.
		/// </summary>
		[Register ("com/facebook/ads/InterstitialAd$InterstitialLoadAdConfig", "", "Com.Facebook.Ads.InterstitialAd/IInterstitialLoadAdConfigInvoker")]
		public interface IInterstitialLoadAdConfig : IAdLoadAdConfig, IJavaObject {
		}

		/// <summary>
		/// Wraps Java load configs that have no managed implementation; it adds no members beyond
		/// handle validation and class tracking.
		/// </summary>
		[Register ("com/facebook/ads/InterstitialAd$InterstitialLoadAdConfig", DoNotGenerateAcw = true)]
		internal class IInterstitialLoadAdConfigInvoker : Java.Lang.Object, IInterstitialLoadAdConfig {
			/// <summary>
			/// Shared peer members for the config class, hiding the outer class's _members just as
			/// in the builder invoker.
			/// </summary>
			internal static new readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/facebook/ads/InterstitialAd$InterstitialLoadAdConfig", typeof (IInterstitialLoadAdConfigInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			new IntPtr class_ref;

			/// <summary>
			/// Returns the runtime's managed peer for a config handle, honouring the given
			/// ownership transfer.
			/// </summary>
			public static IInterstitialLoadAdConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IInterstitialLoadAdConfig> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// The handle must be an instance of the config class, or an InvalidCastException
				// naming both types is thrown.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.InterstitialAd.InterstitialLoadAdConfig"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the owned class reference once, then zeroes it so a repeated Dispose
				// does nothing.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validation runs in the base-constructor argument, before any reference is taken, so
			/// an invalid handle leaves nothing to release.
			/// </summary>
			public IInterstitialLoadAdConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is only valid during this call, so it is kept as a
				// global reference and the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
		}

	}
}
