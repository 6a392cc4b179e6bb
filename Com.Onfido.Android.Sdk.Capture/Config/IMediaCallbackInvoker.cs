/*
 * Wraps a Java object that implements the MediaCallback interface so managed code can hold it as
 * an IMediaCallback. The constructor first checks the handle against the interface class through
 * Validate. It then keeps a global reference to the object's concrete Java class, which
 * ThresholdClass reports and Dispose releases.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture.Config;

[global::Android.Runtime.Register("com/onfido/android/sdk/capture/config/MediaCallback", DoNotGenerateAcw = true)]
internal class IMediaCallbackInvoker : global::Java.Lang.Object, IMediaCallback, global::Java.IO.ISerializable
{
    /// <summary>
    /// Peer metadata keyed by the Java interface name; java_class_ref and JniPeerMembers both read
    /// from it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/config/MediaCallback", typeof(IMediaCallbackInvoker));

    IntPtr
        class_ref;

    static IntPtr java_class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    public override JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    protected override IntPtr ThresholdClass
    {
        get { return class_ref; }
    }

    protected override global::System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    public static IMediaCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
    {
        return global::Java.Lang.Object.GetObject<IMediaCallback>(handle, transfer);
    }

    /// <summary>
    /// Runs inside the base constructor call, so a handle of the wrong Java type throws
    /// InvalidCastException before any wrapper state is set up.
    /// </summary>
    static IntPtr Validate(IntPtr handle)
    {
        if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.onfido.android.sdk.capture.config.MediaCallback'.");
        return handle;
    }

    protected override void Dispose(bool disposing)
    {
        // Zeroing after deletion makes a second Dispose skip the delete.
        if (this.class_ref != IntPtr.Zero)
            JNIEnv.DeleteGlobalRef(this.class_ref);
        this.class_ref = IntPtr.Zero;
        base.Dispose(disposing);
    }

    public IMediaCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
    {
        // GetObjectClass returns a local reference, which is promoted to a global one for the
        // wrapper's lifetime; the local one is then freed at once so it does not linger in the
        // thread's local reference table.
        var __c = JNIEnv.GetObjectClass(Handle);
        this.class_ref = JNIEnv.NewGlobalRef(__c);
        JNIEnv.DeleteLocalRef(__c);
    }
}
