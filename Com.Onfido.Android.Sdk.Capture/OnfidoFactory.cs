/*
 * Exposes the Java factory to managed code: the static Create takes an Android Context and returns
 * a factory wrapper, and its Client property then fetches the client object as an IOnfido
 * interface wrapper. A public constructor taking the Context plus the Kotlin marker argument
 * creates the Java object directly. Each call converts wrappers to JNI handles, invokes the Java
 * member registered under its JNI signature and wraps the returned local reference.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Android.Animation;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views.Animations;
using Java.Interop;
using Java.Lang;
using Java.Util.Concurrent;
using Java.Util;
using Java.IO;
using Kotlin;
using Kotlin.Jvm.Internal;
using System.Text.RegularExpressions;

namespace Com.Onfido.Android.Sdk.Capture
{
    /// <summary>
    /// DoNotGenerateAcw marks the Java class as already existing, so no Java wrapper class is
    /// emitted for it.
    /// </summary>
    [Register ("com/onfido/android/sdk/capture/OnfidoFactory", DoNotGenerateAcw=true)]
    public sealed class OnfidoFactory : global::Java.Lang.Object
    {
        internal static new IntPtr class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Caches the JNI IDs for the factory class; every call below looks up its method through
        /// this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/onfido/android/sdk/capture/OnfidoFactory", typeof (OnfidoFactory));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor that wraps an existing Java factory reference instead of creating
        /// one.
        /// </summary>
        internal OnfidoFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The signature pairs the Context with the Kotlin marker type; both are passed as handles,
        /// or as null references when null.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
        public unsafe OnfidoFactory (global::Android.Content.Context? p0, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object exists, so no second instance is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
            } finally {
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Each read calls getClient on the Java side; nothing is cached in this wrapper, so
        /// repeated reads make repeated JNI calls.
        /// </summary>
        public unsafe global::Com.Onfido.Android.Sdk.Capture.IOnfido? Client {
            [Register ("getClient", "()Lcom/onfido/android/sdk/capture/Onfido;", "")]
            get {
                const string __id = "getClient.()Lcom/onfido/android/sdk/capture/Onfido;";
                try {
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.IOnfido> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Static call through StaticMethods, so no factory instance is needed; the Context's
        /// handle is passed and the Context is kept alive until the call ends.
        /// </summary>
        [Register ("create", "(Landroid/content/Context;)Lcom/onfido/android/sdk/capture/OnfidoFactory;", "")]
        public static unsafe global::Com.Onfido.Android.Sdk.Capture.OnfidoFactory? Create (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Landroid/content/Context;)Lcom/onfido/android/sdk/capture/OnfidoFactory;", __args);
                // The local reference returned by create is handed to the wrapper, and a null
                // result becomes a null factory.
                return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.OnfidoFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }
    }
}
