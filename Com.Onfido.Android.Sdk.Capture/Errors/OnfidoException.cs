/*
 * Exposes a Java exception class to managed code as a sealed Java.Lang.Exception. One constructor
 * wraps an existing Java reference. The other builds a new Java instance from a message: it
 * converts the message to a Java string, calls the Java constructor that takes a single String,
 * and adopts the returned reference as this object's handle.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture.Errors;

[global::Android.Runtime.Register("com/onfido/android/sdk/capture/errors/OnfidoException", DoNotGenerateAcw = true)]
public sealed class OnfidoException : global::Java.Lang.Exception
{
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/errors/OnfidoException", typeof(OnfidoException));

    internal static IntPtr
        class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    public override global::Java.Interop.JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    protected override IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override global::System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    internal OnfidoException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
    public unsafe OnfidoException(string? p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      const string __id = "(Ljava/lang/String;)V";
        // Skips construction when this object already has a Java peer, so a second Java instance
        // is not made.
        if (Handle != IntPtr.Zero)
            return;

        IntPtr native_p0 = JNIEnv.NewString(p0);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_p0);
            var __rm = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            // TransferLocalRef hands the new local reference to this wrapper, which takes
            // ownership of it.
            SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }
        finally
        {
            // The Java string is needed only for the constructor call, so its local reference is
            // freed here even if construction throws.
            JNIEnv.DeleteLocalRef(native_p0);
        }
    }
}
