/*
 * Wraps a Java object implementing DocumentFormatSelection as an IDocumentFormatSelection. The
 * handle is checked against the interface class before the base constructor stores it. The
 * object's own runtime class is kept as a global reference for ThresholdClass until Dispose frees
 * it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder;

[global::Android.Runtime.Register("com/onfido/android/sdk/capture/ui/options/stepbuilder/DocumentFormatSelection", DoNotGenerateAcw = true)]
internal class IDocumentFormatSelectionInvoker : global::Java.Lang.Object, IDocumentFormatSelection
{
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/ui/options/stepbuilder/DocumentFormatSelection", typeof(IDocumentFormatSelectionInvoker));

    IntPtr
        class_ref;

    /// <summary>
    /// Handle of the interface class itself, used only for the instance check in Validate;
    /// class_ref holds the object's concrete class instead.
    /// </summary>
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

    public static IDocumentFormatSelection GetObject(IntPtr handle, JniHandleOwnership transfer)
    {
        return global::Java.Lang.Object.GetObject<IDocumentFormatSelection>(handle, transfer);
    }

    static IntPtr Validate(IntPtr handle)
    {
        if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.onfido.android.sdk.capture.ui.options.stepbuilder.DocumentFormatSelection'.");
        return handle;
    }

    /// <summary>
    /// Releases the class reference first, then lets the base release the object handle.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (this.class_ref != IntPtr.Zero)
            JNIEnv.DeleteGlobalRef(this.class_ref);
        this.class_ref = IntPtr.Zero;
        base.Dispose(disposing);
    }

    public IDocumentFormatSelectionInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
    {
        // The local class reference is promoted to a global one, which outlives this JNI frame,
        // and is then freed.
        var __c = JNIEnv.GetObjectClass(Handle);
        this.class_ref = JNIEnv.NewGlobalRef(__c);
        JNIEnv.DeleteLocalRef(__c);
    }
}
