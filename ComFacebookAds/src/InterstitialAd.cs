/*
 * Wraps a Java interstitial ad object so managed code can drive it over JNI, and lets Java call
 * back into managed overrides. Each Java member has a wrapper that builds a JniArgumentValue array
 * and calls through the shared _members cache using a "name.signature" key. Each member also has a
 * static, lazily cached delegate and an n_ entry point that Java reaches when a managed subclass
 * overrides that member. String arguments become JNI local references that are freed in finally
 * blocks. The three rewarded events share one listener implementor, which is registered with the
 * Java object through SetRewardedAdListener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	[Register ("com/facebook/ads/InterstitialAd", DoNotGenerateAcw = true)]
	public partial class InterstitialAd : Java.Lang.Object, IFullScreenAd {
		/// <summary>
		/// Resolves and caches the Java class and its method IDs by JNI name; every property,
		/// method and constructor below routes through it, so the key strings must match the Java
		/// signatures exactly.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/InterstitialAd", typeof (InterstitialAd));

		/// <summary>
		/// Raw JNI class handle of the Java class, read from the shared member cache rather than
		/// looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the same member cache, so virtual invocations resolve
		/// against this class.
		/// </summary>
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks the boundary between this wrapper and managed
		/// subclasses, so an override that calls base reaches the Java implementation instead of
		/// looping back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with the member cache; compared against the runtime type to
		/// decide between virtual and non-virtual dispatch.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over, copies
		/// or only borrows that reference.
		/// </summary>
		protected InterstitialAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object with the given context and placement string; a null context is
		/// passed to Java as a null reference.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe InterstitialAd (Android.Content.Context context, string placementId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer was already attached during construction (for
			// example, when Java itself instantiated this type), so a second Java object must not
			// be created.
			if (Handle != IntPtr.Zero)
				return;
			// Local reference that must be released below whether or not construction throws.
			IntPtr native_placementId = JNIEnv.NewString (placementId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue (native_placementId);
				// StartCreateInstance allocates the Java object, using the runtime type so a
				// managed subclass gets its own Java peer class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", GetType (), __args);
				// The handle must be set before FinishCreateInstance runs the constructor, so Java
				// callbacks fired during construction can find this managed peer; TransferLocalRef
				// consumes the local reference returned above.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments used to allocate
				// the instance.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				// Only the temporary local reference is freed; the Java object keeps its own
				// reference to the string if it stores it.
				JNIEnv.DeleteLocalRef (native_placementId);
			}
		}

		/// <summary>
		/// Cached once per process and kept in a static field, so the delegate handed to native
		/// code is never collected.
		/// </summary>
		static Delegate cb_isAdInvalidated;
		/// <summary>
		/// The Register attribute on IsAdInvalidated names this method, so the runtime calls it
		/// when a managed subclass overrides the property and its Java peer needs a native
		/// callback.
		/// </summary>
		static Delegate GetIsAdInvalidatedHandler ()
		{
			if (cb_isAdInvalidated == null)
				cb_isAdInvalidated = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsAdInvalidated));
			return cb_isAdInvalidated;
		}

		/// <summary>
		/// Java-to-managed entry point: finds the managed peer for the Java instance and reads the
		/// virtual property, so any managed override supplies the answer.
		/// </summary>
		static bool n_IsAdInvalidated (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns native__this; the lookup only
			// borrows it.
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAdInvalidated;
		}

		public virtual unsafe bool IsAdInvalidated {
			[Register ("isAdInvalidated", "()Z", "GetIsAdInvalidatedHandler")]
			get {
				// No arguments, so a null argument pointer is passed; the key pairs the Java
				// method name with its JNI signature ()Z.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAdInvalidated.()Z", this, null);
			}
		}

		/// <summary>
		/// Same lazy, cached handler pattern as the invalidated check above, here for isAdLoaded.
		/// </summary>
		static Delegate cb_isAdLoaded;
		static Delegate GetIsAdLoadedHandler ()
		{
			if (cb_isAdLoaded == null)
				cb_isAdLoaded = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsAdLoaded));
			return cb_isAdLoaded;
		}

		static bool n_IsAdLoaded (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed reference again; the managed IsAdLoaded getter, or its override, produces
			// the boolean returned to Java.
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAdLoaded;
		}

		public virtual unsafe bool IsAdLoaded {
			[Register ("isAdLoaded", "()Z", "GetIsAdLoadedHandler")]
			get {
				// Asks the Java object whether an ad has been loaded and returns its boolean
				// unchanged.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAdLoaded.()Z", this, null);
			}
		}

		static Delegate cb_getPlacementId;
		static Delegate GetGetPlacementIdHandler ()
		{
			if (cb_getPlacementId == null)
				cb_getPlacementId = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetPlacementId));
			return cb_getPlacementId;
		}

		static IntPtr n_GetPlacementId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a jstring back, so the managed string is turned into a new local
			// reference that the Java caller then owns.
			return JNIEnv.NewString (__this.PlacementId);
		}

		public virtual unsafe string PlacementId {
			[Register ("getPlacementId", "()Ljava/lang/String;", "GetGetPlacementIdHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPlacementId.()Ljava/lang/String;", this, null);
				// TransferLocalRef converts the returned jstring into a managed string and frees
				// the local reference in the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_buildLoadAdConfig;
		static Delegate GetBuildLoadAdConfigHandler ()
		{
			if (cb_buildLoadAdConfig == null)
				cb_buildLoadAdConfig = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_BuildLoadAdConfig));
			return cb_buildLoadAdConfig;
		}

		static IntPtr n_BuildLoadAdConfig (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The builder returned by the managed call is handed back to Java as a fresh local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.BuildLoadAdConfig ());
		}

		[Register ("buildLoadAdConfig", "()Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;", "GetBuildLoadAdConfigHandler")]
		public virtual unsafe IInterstitialAdLoadConfigBuilder BuildLoadAdConfig ()
		{
			// The key's signature names the nested builder type of the Java class; it must stay in
			// sync with the return type declared in the Register attribute.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildLoadAdConfig.()Lcom/facebook/ads/InterstitialAd$InterstitialAdLoadConfigBuilder;", this, null);
			// Wraps the returned Java builder in its managed interface and releases the local
			// reference it came with.
			return Java.Lang.Object.GetObject<IInterstitialAdLoadConfigBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_buildShowAdConfig;
		static Delegate GetBuildShowAdConfigHandler ()
		{
			if (cb_buildShowAdConfig == null)
				cb_buildShowAdConfig = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_BuildShowAdConfig));
			return cb_buildShowAdConfig;
		}

		static IntPtr n_BuildShowAdConfig (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern as BuildLoadAdConfig: the managed builder is converted to a local
			// reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.BuildShowAdConfig ());
		}

		[Register ("buildShowAdConfig", "()Lcom/facebook/ads/InterstitialAd$InterstitialAdShowConfigBuilder;", "GetBuildShowAdConfigHandler")]
		public virtual unsafe IInterstitialAdShowConfigBuilder BuildShowAdConfig ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildShowAdConfig.()Lcom/facebook/ads/InterstitialAd$InterstitialAdShowConfigBuilder;", this, null);
			// Wraps the Java show-config builder as its managed interface, taking over the
			// returned local reference.
			return Java.Lang.Object.GetObject<IInterstitialAdShowConfigBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_destroy;
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Destroy));
			return cb_destroy;
		}

		/// <summary>
		/// Lets Java route destroy through any managed override of Destroy.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}

		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// Forwards destroy to the Java object; afterwards this wrapper still holds its handle,
			// but what the Java object does afterwards is up to the Java code.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
		}

		static Delegate cb_loadAd;
		static Delegate GetLoadAdHandler ()
		{
			if (cb_loadAd == null)
				cb_loadAd = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_LoadAd));
			return cb_loadAd;
		}

		static void n_LoadAd (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the parameterless overload specifically; the separate handlers below
			// keep the overloads apart by JNI signature.
			__this.LoadAd ();
		}

		[Register ("loadAd", "()V", "GetLoadAdHandler")]
		public virtual unsafe void LoadAd ()
		{
			// Parameterless load; the three other load overloads differ only in the JNI signature
			// and arguments they pass.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAd.()V", this, null);
		}

		static Delegate cb_loadAd_Lcom_facebook_ads_InterstitialAd_InterstitialLoadAdConfig_;
		static Delegate GetLoadAd_Lcom_facebook_ads_InterstitialAd_InterstitialLoadAdConfig_Handler ()
		{
			if (cb_loadAd_Lcom_facebook_ads_InterstitialAd_InterstitialLoadAdConfig_ == null)
				cb_loadAd_Lcom_facebook_ads_InterstitialAd_InterstitialLoadAdConfig_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_LoadAd_Lcom_facebook_ads_InterstitialAd_InterstitialLoadAdConfig_));
			return cb_loadAd_Lcom_facebook_ads_InterstitialAd_InterstitialLoadAdConfig_;
		}

		/// <summary>
		/// Handles the config-taking loadAd overload called from Java.
		/// </summary>
		static void n_LoadAd_Lcom_facebook_ads_InterstitialAd_InterstitialLoadAdConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_loadAdConfig)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The config arrives as a borrowed reference and is wrapped as its managed interface
			// before the override runs.
			var loadAdConfig = Java.Lang.Object.GetObject<IInterstitialLoadAdConfig> (native_loadAdConfig, JniHandleOwnership.DoNotTransfer);
			__this.LoadAd (loadAdConfig);
		}

		[Register ("loadAd", "(Lcom/facebook/ads/InterstitialAd$InterstitialLoadAdConfig;)V", "GetLoadAd_Lcom_facebook_ads_InterstitialAd_InterstitialLoadAdConfig_Handler")]
		public virtual unsafe void LoadAd (IInterstitialLoadAdConfig loadAdConfig)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The interface exposes no Handle, so the value is cast to Java.Lang.Object; an
			// implementation not derived from it would throw InvalidCastException here, and null
			// is sent as a Java null.
			__args [0] = new JniArgumentValue (loadAdConfig == null ? IntPtr.Zero : ((Java.Lang.Object) loadAdConfig).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAd.(Lcom/facebook/ads/InterstitialAd$InterstitialLoadAdConfig;)V", this, __args);
		}

		static Delegate cb_loadAd_Ljava_util_EnumSet_;
		static Delegate GetLoadAd_Ljava_util_EnumSet_Handler ()
		{
			if (cb_loadAd_Ljava_util_EnumSet_ == null)
				cb_loadAd_Ljava_util_EnumSet_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_LoadAd_Ljava_util_EnumSet_));
			return cb_loadAd_Ljava_util_EnumSet_;
		}

		/// <summary>
		/// Handles the loadAd overload that takes a Java EnumSet of cache flags.
		/// </summary>
		static void n_LoadAd_Ljava_util_EnumSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cacheFlags)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the flags set without taking ownership of the caller's reference.
			var cacheFlags = Java.Lang.Object.GetObject<Java.Util.EnumSet> (native_cacheFlags, JniHandleOwnership.DoNotTransfer);
			__this.LoadAd (cacheFlags);
		}

		[Register ("loadAd", "(Ljava/util/EnumSet;)V", "GetLoadAd_Ljava_util_EnumSet_Handler")]
		public virtual unsafe void LoadAd (Java.Util.EnumSet cacheFlags)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The EnumSet is already a Java object, so its handle passes through directly; null
			// becomes a Java null.
			__args [0] = new JniArgumentValue (cacheFlags == null ? IntPtr.Zero : cacheFlags.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAd.(Ljava/util/EnumSet;)V", this, __args);
		}

		static Delegate cb_loadAdFromBid_Ljava_lang_String_;
		static Delegate GetLoadAdFromBid_Ljava_lang_String_Handler ()
		{
			if (cb_loadAdFromBid_Ljava_lang_String_ == null)
				cb_loadAdFromBid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_LoadAdFromBid_Ljava_lang_String_));
			return cb_loadAdFromBid_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for loadAdFromBid with only a payload string.
		/// </summary>
		static void n_LoadAdFromBid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bidPayload)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to managed text while leaving the reference with the JNI
			// caller.
			var bidPayload = JNIEnv.GetString (native_bidPayload, JniHandleOwnership.DoNotTransfer);
			__this.LoadAdFromBid (bidPayload);
		}

		[Register ("loadAdFromBid", "(Ljava/lang/String;)V", "GetLoadAdFromBid_Ljava_lang_String_Handler")]
		public virtual unsafe void LoadAdFromBid (string bidPayload)
		{
			// The payload becomes a local jstring that the finally block below always deletes.
			IntPtr native_bidPayload = JNIEnv.NewString (bidPayload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bidPayload);
				// Argument order matches the signature (Ljava/lang/String;)V with the single
				// payload slot.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAdFromBid.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_bidPayload);
			}
		}

		static Delegate cb_loadAdFromBid_Ljava_util_EnumSet_Ljava_lang_String_;
		static Delegate GetLoadAdFromBid_Ljava_util_EnumSet_Ljava_lang_String_Handler ()
		{
			if (cb_loadAdFromBid_Ljava_util_EnumSet_Ljava_lang_String_ == null)
				cb_loadAdFromBid_Ljava_util_EnumSet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_LoadAdFromBid_Ljava_util_EnumSet_Ljava_lang_String_));
			return cb_loadAdFromBid_Ljava_util_EnumSet_Ljava_lang_String_;
		}

		/// <summary>
		/// Two-argument Java callback: the flags set comes first, then the payload, matching the
		/// JNI signature.
		/// </summary>
		static void n_LoadAdFromBid_Ljava_util_EnumSet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cacheFlags, IntPtr native_bidPayload)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cacheFlags = Java.Lang.Object.GetObject<Java.Util.EnumSet> (native_cacheFlags, JniHandleOwnership.DoNotTransfer);
			var bidPayload = JNIEnv.GetString (native_bidPayload, JniHandleOwnership.DoNotTransfer);
			// Calls the two-argument overload so a managed override receives both values.
			__this.LoadAdFromBid (cacheFlags, bidPayload);
		}

		[Register ("loadAdFromBid", "(Ljava/util/EnumSet;Ljava/lang/String;)V", "GetLoadAdFromBid_Ljava_util_EnumSet_Ljava_lang_String_Handler")]
		public virtual unsafe void LoadAdFromBid (Java.Util.EnumSet cacheFlags, string bidPayload)
		{
			// Only the string needs a new local reference; the EnumSet is passed by its existing
			// handle.
			IntPtr native_bidPayload = JNIEnv.NewString (bidPayload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order is flags then payload, as required by
				// (Ljava/util/EnumSet;Ljava/lang/String;)V.
				__args [0] = new JniArgumentValue (cacheFlags == null ? IntPtr.Zero : cacheFlags.Handle);
				__args [1] = new JniArgumentValue (native_bidPayload);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAdFromBid.(Ljava/util/EnumSet;Ljava/lang/String;)V", this, __args);
			} finally {
				// Released even when the Java call throws, so repeated failed loads do not pile up
				// local references.
				JNIEnv.DeleteLocalRef (native_bidPayload);
			}
		}

		static Delegate cb_setAdListener_Lcom_facebook_ads_InterstitialAdListener_;
		static Delegate GetSetAdListener_Lcom_facebook_ads_InterstitialAdListener_Handler ()
		{
			if (cb_setAdListener_Lcom_facebook_ads_InterstitialAdListener_ == null)
				cb_setAdListener_Lcom_facebook_ads_InterstitialAdListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetAdListener_Lcom_facebook_ads_InterstitialAdListener_));
			return cb_setAdListener_Lcom_facebook_ads_InterstitialAdListener_;
		}

		static void n_SetAdListener_Lcom_facebook_ads_InterstitialAdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adListener)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java listener as its managed interface before the managed setter runs.
			var adListener = Java.Lang.Object.GetObject<IInterstitialAdListener> (native_adListener, JniHandleOwnership.DoNotTransfer);
			__this.SetAdListener (adListener);
		}

		[Register ("setAdListener", "(Lcom/facebook/ads/InterstitialAdListener;)V", "GetSetAdListener_Lcom_facebook_ads_InterstitialAdListener_Handler")]
		public virtual unsafe void SetAdListener (IInterstitialAdListener adListener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the listener's Java handle; a null listener is sent as a Java null.
			__args [0] = new JniArgumentValue (adListener == null ? IntPtr.Zero : ((Java.Lang.Object) adListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setAdListener.(Lcom/facebook/ads/InterstitialAdListener;)V", this, __args);
		}

		static Delegate cb_setExtraHints_Lcom_facebook_ads_ExtraHints_;
		static Delegate GetSetExtraHints_Lcom_facebook_ads_ExtraHints_Handler ()
		{
			if (cb_setExtraHints_Lcom_facebook_ads_ExtraHints_ == null)
				cb_setExtraHints_Lcom_facebook_ads_ExtraHints_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetExtraHints_Lcom_facebook_ads_ExtraHints_));
			return cb_setExtraHints_Lcom_facebook_ads_ExtraHints_;
		}

		static void n_SetExtraHints_Lcom_facebook_ads_ExtraHints_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extraHints)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ExtraHints is a concrete wrapper type, so it is looked up directly rather than
			// through an interface.
			var extraHints = Java.Lang.Object.GetObject<ExtraHints> (native_extraHints, JniHandleOwnership.DoNotTransfer);
			__this.SetExtraHints (extraHints);
		}

		[Register ("setExtraHints", "(Lcom/facebook/ads/ExtraHints;)V", "GetSetExtraHints_Lcom_facebook_ads_ExtraHints_Handler")]
		public virtual unsafe void SetExtraHints (ExtraHints extraHints)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is sent to Java as a null reference.
			__args [0] = new JniArgumentValue (extraHints == null ? IntPtr.Zero : extraHints.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setExtraHints.(Lcom/facebook/ads/ExtraHints;)V", this, __args);
		}

		static Delegate cb_setRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_;
		static Delegate GetSetRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_Handler ()
		{
			if (cb_setRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_ == null)
				cb_setRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_));
			return cb_setRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_;
		}

		static void n_SetRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adListener)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed Java reference wrapped as the managed rewarded-listener interface.
			var adListener = Java.Lang.Object.GetObject<IRewardedAdListener> (native_adListener, JniHandleOwnership.DoNotTransfer);
			__this.SetRewardedAdListener (adListener);
		}

		[Register ("setRewardedAdListener", "(Lcom/facebook/ads/RewardedAdListener;)V", "GetSetRewardedAdListener_Lcom_facebook_ads_RewardedAdListener_Handler")]
		public virtual unsafe void SetRewardedAdListener (IRewardedAdListener adListener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The three rewarded events below also register their implementor through this setter.
			__args [0] = new JniArgumentValue (adListener == null ? IntPtr.Zero : ((Java.Lang.Object) adListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setRewardedAdListener.(Lcom/facebook/ads/RewardedAdListener;)V", this, __args);
		}

		static Delegate cb_show;
		static Delegate GetShowHandler ()
		{
			if (cb_show == null)
				cb_show = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_Show));
			return cb_show;
		}

		static bool n_Show (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The boolean returned by the managed Show, or its override, goes back to Java as is.
			return __this.Show ();
		}

		[Register ("show", "()Z", "GetShowHandler")]
		public virtual unsafe bool Show ()
		{
			// Returns whatever boolean the Java show call reports.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("show.()Z", this, null);
		}

		static Delegate cb_show_Lcom_facebook_ads_InterstitialAd_InterstitialShowAdConfig_;
		static Delegate GetShow_Lcom_facebook_ads_InterstitialAd_InterstitialShowAdConfig_Handler ()
		{
			if (cb_show_Lcom_facebook_ads_InterstitialAd_InterstitialShowAdConfig_ == null)
				cb_show_Lcom_facebook_ads_InterstitialAd_InterstitialShowAdConfig_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, bool> (n_Show_Lcom_facebook_ads_InterstitialAd_InterstitialShowAdConfig_));
			return cb_show_Lcom_facebook_ads_InterstitialAd_InterstitialShowAdConfig_;
		}

		static bool n_Show_Lcom_facebook_ads_InterstitialAd_InterstitialShowAdConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_interstitialShowAdConfig)
		{
			var __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The show config is wrapped from a borrowed reference before the managed overload
			// runs.
			var interstitialShowAdConfig = Java.Lang.Object.GetObject<IInterstitialShowAdConfig> (native_interstitialShowAdConfig, JniHandleOwnership.DoNotTransfer);
			return __this.Show (interstitialShowAdConfig);
		}

		[Register ("show", "(Lcom/facebook/ads/InterstitialAd$InterstitialShowAdConfig;)Z", "GetShow_Lcom_facebook_ads_InterstitialAd_InterstitialShowAdConfig_Handler")]
		public virtual unsafe bool Show (IInterstitialShowAdConfig interstitialShowAdConfig)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Cast to Java.Lang.Object to reach the handle; null config is passed as a Java null.
			__args [0] = new JniArgumentValue (interstitialShowAdConfig == null ? IntPtr.Zero : ((Java.Lang.Object) interstitialShowAdConfig).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("show.(Lcom/facebook/ads/InterstitialAd$InterstitialShowAdConfig;)Z", this, __args);
		}

		/// <summary>
		/// One implementor is shared by all three rewarded events; the weak reference lets
		/// EventHelper find it again on later add or remove calls.
		/// </summary>
		WeakReference weak_implementor_SetRewardedAdListener;

		/// <summary>
		/// Adding reuses the shared implementor, or creates one and registers it through
		/// SetRewardedAdListener, then attaches the handler; removing detaches it and clears the
		/// Java listener with null once __IsEmpty reports no handlers are left.
		/// </summary>
		public event EventHandler RewardedAdCompleted {
			add => EventHelper.AddEventHandler<IRewardedAdListener, IRewardedAdListenerImplementor>(ref weak_implementor_SetRewardedAdListener, __CreateIRewardedAdListenerImplementor, SetRewardedAdListener, __h => __h.OnRewardedAdCompletedHandler += value);
			remove => EventHelper.RemoveEventHandler<IRewardedAdListener, IRewardedAdListenerImplementor>(ref weak_implementor_SetRewardedAdListener, IRewardedAdListenerImplementor.__IsEmpty, __v => SetRewardedAdListener (null), __h => __h.OnRewardedAdCompletedHandler -= value);
		}
		/// <summary>
		/// Same shared implementor as RewardedAdCompleted; only the handler field it attaches to
		/// differs.
		/// </summary>
		public event EventHandler RewardedAdServerFailed {
			add => EventHelper.AddEventHandler<IRewardedAdListener, IRewardedAdListenerImplementor>(ref weak_implementor_SetRewardedAdListener, __CreateIRewardedAdListenerImplementor, SetRewardedAdListener, __h => __h.OnRewardedAdServerFailedHandler += value);
			remove => EventHelper.RemoveEventHandler<IRewardedAdListener, IRewardedAdListenerImplementor>(ref weak_implementor_SetRewardedAdListener, IRewardedAdListenerImplementor.__IsEmpty, __v => SetRewardedAdListener (null), __h => __h.OnRewardedAdServerFailedHandler -= value);
		}
		/// <summary>
		/// Shares the implementor and removal rule above, so the Java listener stays set while any
		/// of the three events still has a handler.
		/// </summary>
		public event EventHandler RewardedAdServerSucceeded {
			add => EventHelper.AddEventHandler<IRewardedAdListener, IRewardedAdListenerImplementor>(ref weak_implementor_SetRewardedAdListener, __CreateIRewardedAdListenerImplementor, SetRewardedAdListener, __h => __h.OnRewardedAdServerSucceededHandler += value);
			remove => EventHelper.RemoveEventHandler<IRewardedAdListener, IRewardedAdListenerImplementor>(ref weak_implementor_SetRewardedAdListener, IRewardedAdListenerImplementor.__IsEmpty, __v => SetRewardedAdListener (null), __h => __h.OnRewardedAdServerSucceededHandler -= value);
		}

		/// <summary>
		/// Factory passed to EventHelper; it binds the implementor to this instance.
		/// </summary>
		IRewardedAdListenerImplementor __CreateIRewardedAdListenerImplementor ()
		{
			return new IRewardedAdListenerImplementor (this);
		}

		/// <summary>
		/// Satisfies IFullScreenAd by returning the interstitial builder as the more general
		/// interface; this compiles only because the specific builder interface converts to
		/// IAdLoadConfigBuilder.
		/// </summary>
		IAdLoadConfigBuilder IFullScreenAd.BuildLoadAdConfig()
		{
			return BuildLoadAdConfig ();
		}

		/// <summary>
		/// Same forwarding for the show builder, returned through the broader
		/// IFullScreenAdShowConfigBuilder type.
		/// </summary>
		IFullScreenAdShowConfigBuilder IFullScreenAd.BuildShowAdConfig()
		{
			return BuildShowAdConfig ();
		}
	}
}
