/*
 * Binds two Java types to managed code: a serializable flow-step class whose CaptureDocument and
 * CaptureFace values are read from Java static fields, and an abstract document-capture step
 * builder with a matching invoker class. The invoker is the concrete type the runtime can
 * instantiate when Java hands back an object typed as the abstract builder, since the abstract
 * class itself cannot be instantiated.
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

namespace Com.Onfido.Android.Sdk.Capture.UI.Options
{
    /// <summary>
    /// Managed view of the Java FlowStep class; values come from Java, and the only constructor
    /// here wraps an existing reference.
    /// </summary>
    [Register ("com/onfido/android/sdk/capture/ui/options/FlowStep", DoNotGenerateAcw=true)]
    public class FlowStep : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        /// <summary>
        /// Holds the JNI IDs for FlowStep, including the static fields read below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/onfido/android/sdk/capture/ui/options/FlowStep", typeof (FlowStep));

        /// <summary>
        /// Reads the CAPTURE_DOCUMENT static field on every access, using the field name and JNI
        /// type string as the key, and wraps the result, which is null if the field holds null.
        /// </summary>
        [Register ("CAPTURE_DOCUMENT")]
        public static global::Com.Onfido.Android.Sdk.Capture.UI.Options.FlowStep? CaptureDocument {
            get {
                const string __id = "CAPTURE_DOCUMENT.Lcom/onfido/android/sdk/capture/ui/options/FlowStep;";

                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.UI.Options.FlowStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same pattern as CaptureDocument, for the CAPTURE_FACE static field.
        /// </summary>
        [Register ("CAPTURE_FACE")]
        public static global::Com.Onfido.Android.Sdk.Capture.UI.Options.FlowStep? CaptureFace {
            get {
                const string __id = "CAPTURE_FACE.Lcom/onfido/android/sdk/capture/ui/options/FlowStep;";

                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.UI.Options.FlowStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static new IntPtr class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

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
        /// Protected so subclasses can wrap an existing Java reference; there is no public way to
        /// create a FlowStep from managed code.
        /// </summary>
        protected FlowStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}

namespace Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder
{
    /// <summary>
    /// Abstract binding for the Java builder base class; subclasses can create a Java instance
    /// through the no-argument constructor.
    /// </summary>
    [Register ("com/onfido/android/sdk/capture/ui/options/stepbuilder/BaseDocumentCaptureScreenStepBuilder", DoNotGenerateAcw=true)]
    public abstract class BaseDocumentCaptureScreenStepBuilder : global::Java.Lang.Object
    {
        /// <summary>
        /// Keyed to the abstract type, so ManagedPeerType here is the abstract class itself.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/onfido/android/sdk/capture/ui/options/stepbuilder/BaseDocumentCaptureScreenStepBuilder", typeof (BaseDocumentCaptureScreenStepBuilder));

        internal static new IntPtr class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected BaseDocumentCaptureScreenStepBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates the Java object through its no-argument constructor; the null argument buffer
        /// matches the empty ()V signature.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe BaseDocumentCaptureScreenStepBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means a Java object is bound, so no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            try {

                var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }

    /// <summary>
    /// Registered under the same Java class name as the abstract base, so both managed types map to
    /// one Java type.
    /// </summary>
    [global::Android.Runtime.Register ("com/onfido/android/sdk/capture/ui/options/stepbuilder/BaseDocumentCaptureScreenStepBuilder", DoNotGenerateAcw=true)]
    internal class BaseDocumentCaptureScreenStepBuilderInvoker : BaseDocumentCaptureScreenStepBuilder {

        /// <summary>
        /// Wraps a Java reference typed as the abstract builder, which the abstract class cannot do
        /// by itself.
        /// </summary>
        public BaseDocumentCaptureScreenStepBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Its own table is keyed to the invoker type, so ThresholdType reports the invoker rather
        /// than the abstract base.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/onfido/android/sdk/capture/ui/options/stepbuilder/BaseDocumentCaptureScreenStepBuilder", typeof (BaseDocumentCaptureScreenStepBuilderInvoker));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
