/*
 * Binds a Java builder for a passport capture step, which offers no country or format options
 * here. It can be created with the no-argument Java constructor or wrapped from an existing
 * reference, and Build asks the Java object for the resulting FlowStep.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder.Document;

[global::Android.Runtime.Register("com/onfido/android/sdk/capture/ui/options/stepbuilder/document/PassportCaptureStepBuilder", DoNotGenerateAcw = true)]
public sealed class PassportCaptureStepBuilder : BaseDocumentCaptureScreenStepBuilder
{
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/ui/options/stepbuilder/document/PassportCaptureStepBuilder", typeof(PassportCaptureStepBuilder));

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

    /// <summary>
    /// Used by the runtime when it wraps an existing Java reference as this type.
    /// </summary>
    internal PassportCaptureStepBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [global::Android.Runtime.Register(".ctor", "()V", "")]
    public unsafe PassportCaptureStepBuilder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero Handle means the peer is already bound, so the constructor stops instead of
        // creating another Java object.
        if (Handle != IntPtr.Zero)
            return;

        try
        {
            var __rm = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The local reference from the Java constructor becomes this wrapper's handle before
            // FinishCreateInstance completes setup.
            SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        finally
        {
        }
    }

    [global::Android.Runtime.Register("build", "()Lcom/onfido/android/sdk/capture/ui/options/FlowStep;", "")]
    public unsafe global::Com.Onfido.Android.Sdk.Capture.UI.Options.FlowStep Build()
    {
        try
        {
            // No arguments are passed; the Java method is called through virtual dispatch, and the
            // local reference it returns is owned by the new FlowStep wrapper.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("build.()Lcom/onfido/android/sdk/capture/ui/options/FlowStep;", this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.UI.Options.FlowStep>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
        }
    }
}
