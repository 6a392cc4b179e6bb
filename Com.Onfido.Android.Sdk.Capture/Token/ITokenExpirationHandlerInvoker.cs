/*
 * Wraps a Java object implementing the TokenExpirationHandler interface so it can be used as an
 * ITokenExpirationHandler in managed code. Construction validates the handle against the
 * interface, then holds a global reference to the object's runtime class for ThresholdClass.
 * Dispose deletes that reference before the base cleanup runs.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture.Token;

[global::Android.Runtime.Register("com/onfido/android/sdk/capture/token/TokenExpirationHandler", DoNotGenerateAcw = true)]
internal class ITokenExpirationHandlerInvoker : global::Java.Lang.Object, ITokenExpirationHandler, global::Java.IO.ISerializable
{
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/token/TokenExpirationHandler", typeof(ITokenExpirationHandlerInvoker));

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

    /// <summary>
    /// Returns the runtime's managed wrapper for the handle; transfer says whether that wrapper
    /// takes over the given reference.
    /// </summary>
    public static ITokenExpirationHandler GetObject(IntPtr handle, JniHandleOwnership transfer)
    {
        return global::Java.Lang.Object.GetObject<ITokenExpirationHandler>(handle, transfer);
    }

    static IntPtr Validate(IntPtr handle)
    {
        // Fails with InvalidCastException, naming the actual Java class, when the object does not
        // implement the interface.
        if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.onfido.android.sdk.capture.token.TokenExpirationHandler'.");
        return handle;
    }

    protected override void Dispose(bool disposing)
    {
        // class_ref is zeroed afterwards so repeated Dispose calls do not delete the same global
        // reference twice.
        if (this.class_ref != IntPtr.Zero)
            JNIEnv.DeleteGlobalRef(this.class_ref);
        this.class_ref = IntPtr.Zero;
        base.Dispose(disposing);
    }

    public ITokenExpirationHandlerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
    {
        var __c = JNIEnv.GetObjectClass(Handle);
        this.class_ref = JNIEnv.NewGlobalRef(__c);
        JNIEnv.DeleteLocalRef(__c);
    }
}
