/*
 * Binds a Java enum to a sealed managed class deriving from Java.Lang.Enum; constants are not
 * created from managed code but read from the Java class's static fields, as the Gb property does
 * for GB.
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

namespace Com.Onfido.Android.Sdk.Capture.Utils
{
    [Register ("com/onfido/android/sdk/capture/utils/CountryCode", DoNotGenerateAcw=true)]
    public sealed class CountryCode : global::Java.Lang.Enum
    {

        internal static new IntPtr class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/onfido/android/sdk/capture/utils/CountryCode", typeof (CountryCode));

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
        /// Internal activation constructor: enum values are only ever wrapped from existing Java
        /// references.
        /// </summary>
        internal CountryCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Reads the GB static field on every access and wraps the returned reference; a null field
        /// yields null.
        /// </summary>
        [Register ("GB")]
        public static global::Com.Onfido.Android.Sdk.Capture.Utils.CountryCode? Gb {
            get {
                const string __id = "GB.Lcom/onfido/android/sdk/capture/utils/CountryCode;";

                var __rm = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.Utils.CountryCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
