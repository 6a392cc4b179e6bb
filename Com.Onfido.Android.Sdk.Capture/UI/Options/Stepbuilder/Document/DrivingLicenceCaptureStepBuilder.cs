/*
 * Binds a Java builder that configures a driving licence capture step. A caller creates it with
 * the parameterless constructor and may chain WithCountry and WithDocumentFormat; each passes its
 * argument's Java handle to the Java method and wraps the builder that comes back. Build then
 * returns a FlowStep. Every call goes straight to the Java object, so the configuration lives on
 * the Java side, not in managed fields.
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

[global::Android.Runtime.Register("com/onfido/android/sdk/capture/ui/options/stepbuilder/document/DrivingLicenceCaptureStepBuilder", DoNotGenerateAcw = true)]
public sealed class DrivingLicenceCaptureStepBuilder : DocumentCaptureWithCountryCodeScreenStepBuilder, IDocumentFormatSelection
{
    /// <summary>
    /// Peer metadata for this exact Java class; every method lookup below uses name-and-signature
    /// keys against it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/ui/options/stepbuilder/document/DrivingLicenceCaptureStepBuilder", typeof(DrivingLicenceCaptureStepBuilder));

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
    /// Used by the runtime to wrap an existing Java instance; transfer decides whether this wrapper
    /// owns the reference.
    /// </summary>
    internal DrivingLicenceCaptureStepBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [global::Android.Runtime.Register(".ctor", "()V", "")]
    public unsafe DrivingLicenceCaptureStepBuilder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Returns early when a Java peer already exists, so a second Java instance is not created.
        if (Handle != IntPtr.Zero)
            return;

        try
        {
            // Creates the Java object through its no-argument constructor; GetType() tells the
            // runtime which class to instantiate.
            var __rm = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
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
            // Dispatched virtually on the Java object; the returned local reference is adopted by
            // the FlowStep wrapper.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("build.()Lcom/onfido/android/sdk/capture/ui/options/FlowStep;", this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.UI.Options.FlowStep>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
        }
    }

    [global::Android.Runtime.Register("withCountry", "(Lcom/onfido/android/sdk/capture/utils/CountryCode;)Lcom/onfido/android/sdk/capture/ui/options/stepbuilder/document/DrivingLicenceCaptureStepBuilder;", "")]
    public unsafe global::Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder.Document.DrivingLicenceCaptureStepBuilder? WithCountry(global::Com.Onfido.Android.Sdk.Capture.Utils.CountryCode? countryCode)
    {
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null country is sent as a Java null reference.
            __args[0] = new JniArgumentValue((countryCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) countryCode).Handle);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("withCountry.(Lcom/onfido/android/sdk/capture/utils/CountryCode;)Lcom/onfido/android/sdk/capture/ui/options/stepbuilder/document/DrivingLicenceCaptureStepBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder.Document.DrivingLicenceCaptureStepBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Keeps the managed wrapper reachable until the Java call returns, so its handle
            // cannot be released while Java is still using it.
            GC.KeepAlive(countryCode);
        }
    }

    [global::Android.Runtime.Register("withDocumentFormat", "(Lcom/onfido/android/sdk/capture/DocumentFormat;)Lcom/onfido/android/sdk/capture/ui/options/stepbuilder/document/DrivingLicenceCaptureStepBuilder;", "")]
    public unsafe global::Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder.Document.DrivingLicenceCaptureStepBuilder? WithDocumentFormat(global::Com.Onfido.Android.Sdk.Capture.DocumentFormat? documentFormat)
    {
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null format becomes a Java null argument, as in WithCountry.
            __args[0] = new JniArgumentValue((documentFormat == null) ? IntPtr.Zero : ((global::Java.Lang.Object) documentFormat).Handle);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("withDocumentFormat.(Lcom/onfido/android/sdk/capture/DocumentFormat;)Lcom/onfido/android/sdk/capture/ui/options/stepbuilder/document/DrivingLicenceCaptureStepBuilder;", this, __args);
            // The Java return value is wrapped as a DrivingLicenceCaptureStepBuilder; a null
            // return yields null.
            return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder.Document.DrivingLicenceCaptureStepBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // KeepAlive for the same reason as in WithCountry.
            GC.KeepAlive(documentFormat);
        }
    }
}
