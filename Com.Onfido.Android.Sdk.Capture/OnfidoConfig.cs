/*
 * Wraps a Java configuration object and its nested builder so managed code can create and chain
 * them through JNI. Members resolve their Java counterparts through a per-class JniPeerMembers
 * table, keyed by the Java class name and a JNI signature string, so each signature has to match
 * the Java side exactly or the call cannot be resolved. Calls follow one shape: convert managed
 * arguments to JNI handles, pack them into a stack buffer, invoke, wrap the returned reference,
 * then release temporary local references and keep managed arguments alive in a finally block. A
 * typical path is Builder(context), then WithCustomFlow and WithSDKToken, then Build to get an
 * OnfidoConfig.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Java.Util;
using Java.Util.Concurrent;
using Kotlin;
using Kotlin.Jvm.Internal;
using Retrofit2;
using Com.Onfido.Android.Sdk.Capture.UI.Options;
using Com.Onfido.Android.Sdk.Capture.Upload;

namespace Com.Onfido.Android.Sdk.Capture
{
    /// <summary>
    /// Binds this managed class to the existing Java class of that name; DoNotGenerateAcw stops the
    /// build from emitting a Java wrapper class, because the Java type already exists in the
    /// library.
    /// </summary>
    [global::Android.Runtime.Register("com/onfido/android/sdk/capture/OnfidoConfig", DoNotGenerateAcw = true)]
    public class OnfidoConfig : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        /// <summary>
        /// Raw JNI class reference for the Java class, read from _members; 'new' hides the base
        /// member of the same name, and internal keeps it inside this assembly.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Per-type cache of JNI method and field IDs; the managed type given here is what
        /// ManagedPeerType reports below.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/onfido/android/sdk/capture/OnfidoConfig", typeof (global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold values come from the same _members table, so the JNI class and the
        /// managed type reported to the base class always describe the same binding.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor: wraps an existing Java reference instead of creating a Java
        /// object, and transfer says whether this wrapper takes over that reference.
        /// </summary>
        protected OnfidoConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The JNI signature lists 13 parameters in order: a FlowStep array at 0, a string at 1,
        /// object types at 2 to 5 and 9, booleans (Z) at 6, 8 and 10, a string array at 7, a
        /// java.util.List at 11 and the Kotlin marker type at 12; the argument slots below must
        /// follow this order.
        /// </summary>
        [Register (".ctor", "([Lcom/onfido/android/sdk/capture/ui/options/FlowStep;Ljava/lang/String;Lcom/onfido/api/client/token/Token;Ljava/util/Locale;Lcom/onfido/android/sdk/capture/token/TokenExpirationHandler;Lcom/onfido/android/sdk/capture/config/MediaCallback;Z[Ljava/lang/String;ZLcom/onfido/android/sdk/workflow/WorkflowConfig;ZLjava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
        public unsafe OnfidoConfig (global::Com.Onfido.Android.Sdk.Capture.UI.Options.FlowStep[] p0, string? p1, global::Com.Onfido.Api.Client.Token.Token? p2, global::Java.Util.Locale p3, global::Com.Onfido.Android.Sdk.Capture.Token.ITokenExpirationHandler? p4, global::Com.Onfido.Android.Sdk.Capture.Config.IMediaCallback p5, bool p6, string[]? p7, bool p8, global::Com.Onfido.Android.Sdk.Workflow.IWorkflowConfig p9, bool p10, global::System.Collections.IList? p11, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? p12) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already bound to this wrapper, so returning
            // here avoids creating a second Java instance.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // The two arrays, the string and the list become new JNI local references before the
            // try, so the finally block can release them whether or not the constructor call
            // throws.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p7 = JNIEnv.NewArray (p7);
            // JavaList.ToLocalJniHandle turns the managed IList into a local java.util.List
            // reference.
            IntPtr native_p11 = JavaList.ToLocalJniHandle (p11);
            try {
                // Thirteen slots, one per signature parameter; stackalloc keeps the buffer on the
                // stack, so it needs no freeing.
                JniArgumentValue* __args = stackalloc JniArgumentValue [13];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                // A null wrapper becomes a null JNI reference (IntPtr.Zero); otherwise the
                // wrapper's own handle is passed.
                __args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                __args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
                __args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
                __args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
                // Booleans go straight into their slot as JNI boolean values, with no reference to
                // release afterwards.
                __args [6] = new JniArgumentValue (p6);
                __args [7] = new JniArgumentValue (native_p7);
                __args [8] = new JniArgumentValue (p8);
                __args [9] = new JniArgumentValue (p9 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p9).Handle);
                __args [10] = new JniArgumentValue (p10);
                __args [11] = new JniArgumentValue (native_p11);
                __args [12] = new JniArgumentValue (p12 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p12).Handle);
                // StartCreateInstance begins creating the Java object for the runtime type and
                // returns its local reference.
                var __r = _members.InstanceMethods.StartCreateInstance ("([Lcom/onfido/android/sdk/capture/ui/options/FlowStep;Ljava/lang/String;Lcom/onfido/api/client/token/Token;Ljava/util/Locale;Lcom/onfido/android/sdk/capture/token/TokenExpirationHandler;Lcom/onfido/android/sdk/capture/config/MediaCallback;Z[Ljava/lang/String;ZLcom/onfido/android/sdk/workflow/WorkflowConfig;ZLjava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
                // SetHandle takes ownership of that local reference before FinishCreateInstance
                // runs, so the wrapper is already bound to the Java object when construction
                // completes.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("([Lcom/onfido/android/sdk/capture/ui/options/FlowStep;Ljava/lang/String;Lcom/onfido/api/client/token/Token;Ljava/util/Locale;Lcom/onfido/android/sdk/capture/token/TokenExpirationHandler;Lcom/onfido/android/sdk/capture/config/MediaCallback;Z[Ljava/lang/String;ZLcom/onfido/android/sdk/workflow/WorkflowConfig;ZLjava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
            } finally {
                // The managed array was copied into a Java array; CopyArray writes any changes
                // made on the Java side back into it before the local reference is deleted.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                // The string's local reference is deleted on every path; no copy-back is needed
                // for a string.
                JNIEnv.DeleteLocalRef (native_p1);
                if (p7 != null) {
                    JNIEnv.CopyArray (native_p7, p7);
                    JNIEnv.DeleteLocalRef (native_p7);
                }
                JNIEnv.DeleteLocalRef (native_p11);
                // KeepAlive holds each wrapper argument until here so the garbage collector cannot
                // finalize it, and release its handle, while JNI may still be using that handle.
                GC.KeepAlive (p0);
                GC.KeepAlive (p2);
                GC.KeepAlive (p3);
                GC.KeepAlive (p4);
                GC.KeepAlive (p5);
                GC.KeepAlive (p7);
                GC.KeepAlive (p9);
                GC.KeepAlive (p11);
                GC.KeepAlive (p12);
            }
        }
        /// <summary>
        /// Binding for the nested Java builder class, whose JNI name uses $ for nesting; each With
        /// method returns a Builder wrapper, so calls can be chained before Build.
        /// </summary>
        [Register ("com/onfido/android/sdk/capture/OnfidoConfig$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : global::Java.Lang.Object
        {
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// A table separate from the outer class's, because this JNI name points at the nested
            /// class.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/onfido/android/sdk/capture/OnfidoConfig$Builder", typeof (global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig.Builder));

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
            /// Activation constructor used to wrap an existing Java builder reference rather than
            /// create one.
            /// </summary>
            internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Creates a Java builder from an Android Context; a null Context is passed as a null
            /// JNI reference.
            /// </summary>
            [Register (".ctor", "(Landroid/content/Context;)V", "")]
            public unsafe Builder (global::Android.Content.Context? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
                } finally {
                    GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Calls build on the Java builder with no arguments and wraps the result; GetObject
            /// returns null when Java returns a null reference, which matches the nullable return
            /// type.
            /// </summary>
            [Register ("build", "()Lcom/onfido/android/sdk/capture/OnfidoConfig;", "")]
            public unsafe global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig? Build ()
            {
                const string __id = "build.()Lcom/onfido/android/sdk/capture/OnfidoConfig;";
                try {
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            /// <summary>
            /// The steps are copied into a new Java array, passed to withCustomFlow and copied back
            /// afterwards; the returned reference is wrapped as a Builder for further chaining.
            /// </summary>
            [Register ("withCustomFlow", "([Lcom/onfido/android/sdk/capture/ui/options/FlowStep;)Lcom/onfido/android/sdk/capture/OnfidoConfig$Builder;", "")]
            public unsafe global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig.Builder? WithCustomFlow (global::Com.Onfido.Android.Sdk.Capture.UI.Options.FlowStep[] steps)
            {
                const string __id = "withCustomFlow.([Lcom/onfido/android/sdk/capture/ui/options/FlowStep;)Lcom/onfido/android/sdk/capture/OnfidoConfig$Builder;";
                IntPtr native_steps = JNIEnv.NewArray (steps);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_steps);
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // With a null steps array there is no managed array to copy back into, so
                    // copy-back and deletion are skipped.
                    if (steps != null) {
                        JNIEnv.CopyArray (native_steps, steps);
                        JNIEnv.DeleteLocalRef (native_steps);
                    }
                    GC.KeepAlive (steps);
                }
            }

            /// <summary>
            /// Passes only the token string; its local reference is freed in finally, and since a
            /// string argument has no wrapper there is nothing to keep alive.
            /// </summary>
            [Register ("withSDKToken", "(Ljava/lang/String;)Lcom/onfido/android/sdk/capture/OnfidoConfig$Builder;", "")]
            public unsafe global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig.Builder? WithSDKToken (string? p0)
            {
                const string __id = "withSDKToken.(Ljava/lang/String;)Lcom/onfido/android/sdk/capture/OnfidoConfig$Builder;";
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Same as the one-argument overload, but also passes the expiration handler's handle,
            /// or a null reference for a null handler, and keeps the handler alive until the call
            /// returns.
            /// </summary>
            [Register ("withSDKToken", "(Ljava/lang/String;Lcom/onfido/android/sdk/capture/token/TokenExpirationHandler;)Lcom/onfido/android/sdk/capture/OnfidoConfig$Builder;", "")]
            public unsafe global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig.Builder? WithSDKToken (string? token, global::Com.Onfido.Android.Sdk.Capture.Token.ITokenExpirationHandler? tokenExpirationHandler)
            {
                const string __id = "withSDKToken.(Ljava/lang/String;Lcom/onfido/android/sdk/capture/token/TokenExpirationHandler;)Lcom/onfido/android/sdk/capture/OnfidoConfig$Builder;";
                IntPtr native_token = JNIEnv.NewString (token);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_token);
                    __args [1] = new JniArgumentValue (tokenExpirationHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) tokenExpirationHandler).Handle);
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_token);
                    GC.KeepAlive (tokenExpirationHandler);
                }
            }
        }
    }
}
