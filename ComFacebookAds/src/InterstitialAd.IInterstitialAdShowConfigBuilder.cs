/*
 * Binds a Java builder for interstitial show configs, and the config it builds, to managed
 * interfaces, using the same invoker pattern as the load-config builder. The builder interface
 * re-declares only Build, narrowing its return type. The invoker validates each handle against the
 * builder class, keeps a global reference to the object's runtime class, and looks up the build
 * method ID once per instance before each call. Java-to-managed calls arrive through n_Build,
 * reached by the delegate that GetBuildHandler creates lazily.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads
{
    public partial class InterstitialAd
    {
        /// <summary>
        /// Narrows the generic full-screen show builder so Build returns the interstitial show
        /// config.
        /// </summary>
        [Register ("com/facebook/ads/InterstitialAd$InterstitialAdShowConfigBuilder", "", "Com.Facebook.Ads.InterstitialAd/IInterstitialAdShowConfigBuilderInvoker")]
        public interface IInterstitialAdShowConfigBuilder : IFullScreenAdShowConfigBuilder, IJavaObject
        {
            /// <summary>
            /// 'new' hides the base builder's Build. The invoker's explicit base implementation
            /// forwards to this typed version.
            /// </summary>
            [Register ("build", "()Lcom/facebook/ads/InterstitialAd$InterstitialShowAdConfig;", "GetBuildHandler:Com.Facebook.Ads.InterstitialAd/IInterstitialAdShowConfigBuilderInvoker, AudienceNetwork")]
            new IInterstitialShowAdConfig Build ();
        }

        /// <summary>
        /// No Java callable wrapper is generated, since this class only wraps existing Java builder
        /// objects.
        /// </summary>
        [Register ("com/facebook/ads/InterstitialAd$InterstitialAdShowConfigBuilder", DoNotGenerateAcw = true)]
        internal class IInterstitialAdShowConfigBuilderInvoker : Java.Lang.Object, IInterstitialAdShowConfigBuilder
        {
            /// <summary>
            /// 'new' hides the outer class's peer members, so lookups resolve against the nested
            /// builder class.
            /// </summary>
            internal static new readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/facebook/ads/InterstitialAd$InterstitialAdShowConfigBuilder", typeof (IInterstitialAdShowConfigBuilderInvoker));

            /// <summary>
            /// Class reference found by name, used only for the instance-of check in Validate.
            /// </summary>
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

            /// <summary>
            /// Per-instance global class reference used for method lookup; Dispose releases it.
            /// </summary>
            new IntPtr class_ref;

            /// <summary>
            /// Returns the runtime's managed peer for the handle, using the given ownership
            /// transfer.
            /// </summary>
            public static IInterstitialAdShowConfigBuilder GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IInterstitialAdShowConfigBuilder> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // Rejects handles that are not instances of the builder class before they are
                // wrapped.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.InterstitialAd.InterstitialAdShowConfigBuilder"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Deletes the global reference only once; clearing the field keeps a second
                // Dispose from freeing it again.
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs as the base-constructor argument, so a handle of the wrong type throws
            /// before it is wrapped.
            /// </summary>
            public IInterstitialAdShowConfigBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // The local class reference is promoted to a global one so it outlives this
                // constructor call, then freed.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Static, so the callback delegate is built once and stays reachable while Java may
            /// call it.
            /// </summary>
            static Delegate cb_build;
            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_Build));
                return cb_build;
            }

            /// <summary>
            /// Called from Java when build runs on a managed implementation. It wraps this without
            /// ownership and returns the config as a new local reference.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<IInterstitialAdShowConfigBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }

            /// <summary>
            /// Zero until the first Build call on this instance.
            /// </summary>
            IntPtr id_build;
            public IInterstitialShowAdConfig Build ()
            {
                // The method ID is looked up on first use and cached for this instance.
                if (id_build == IntPtr.Zero)
                    id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/facebook/ads/InterstitialAd$InterstitialShowAdConfig;");
                // TransferLocalRef hands the local reference from CallObjectMethod to the wrapper,
                // which releases it.
                return Java.Lang.Object.GetObject<IInterstitialShowAdConfig> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// The explicit base-interface Build returns the same Java config as the typed Build.
            /// </summary>
            IFullScreenAdShowAdConfig IFullScreenAdShowConfigBuilder.Build()
            {
                // The typed result converts implicitly, because IInterstitialShowAdConfig extends
                // IFullScreenAdShowAdConfig.
                return Build ();
            }
        }

        /// <summary>
        /// Has no members; the Register attribute names the invoker used to wrap show configs
        /// returned from Java.
        /// </summary>
        [Register ("com/facebook/ads/InterstitialAd$InterstitialShowAdConfig", "", "Com.Facebook.Ads.InterstitialAd/IInterstitialShowAdConfigInvoker")]
        public interface IInterstitialShowAdConfig : IFullScreenAdShowAdConfig, IJavaObject
        {
        }

        /// <summary>
        /// Fallback wrapper for Java show configs; it only validates the type and holds a class
        /// reference.
        /// </summary>
        [Register ("com/facebook/ads/InterstitialAd$InterstitialShowAdConfig", DoNotGenerateAcw = true)]
        internal class IInterstitialShowAdConfigInvoker : Java.Lang.Object, IInterstitialShowAdConfig
        {
            /// <summary>
            /// Peer members for the show-config class, shared by every instance of this invoker.
            /// </summary>
            internal static new readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/facebook/ads/InterstitialAd$InterstitialShowAdConfig", typeof (IInterstitialShowAdConfigInvoker));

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

            public static IInterstitialShowAdConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IInterstitialShowAdConfig> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // Throws InvalidCastException, naming the actual Java class, when the handle is
                // not a show config.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.InterstitialAd.InterstitialShowAdConfig"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Frees the global class reference once; zeroing it keeps a repeated Dispose
                // harmless.
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// The handle is checked against the show-config class before the base constructor
            /// takes ownership of it.
            /// </summary>
            public IInterstitialShowAdConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Promotes the short-lived local class reference to a global one, then frees the
                // local one.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }
        }
    }
}
