/*
 * Binds a serializable Java class so managed code can wrap references returned by Java or create a
 * new Java instance through its no-argument constructor.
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

namespace Com.Onfido.Android.Sdk.Capture.Upload
{
    [Register ("com/onfido/android/sdk/capture/upload/Captures", DoNotGenerateAcw=true)]
    public sealed class Captures : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        internal static new IntPtr class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Holds the JNI IDs for this class, including the no-argument constructor used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/onfido/android/sdk/capture/upload/Captures", typeof (Captures));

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
        /// Internal activation constructor used to wrap an existing Java reference without creating
        /// a new object.
        /// </summary>
        internal Captures (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates the Java object with the empty ()V signature, so no argument buffer is needed
        /// and null is passed instead.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe Captures () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already bound, so no second instance is made.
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
}
