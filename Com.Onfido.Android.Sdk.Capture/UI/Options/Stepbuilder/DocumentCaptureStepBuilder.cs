/*
 * Provides the managed entry points for choosing a document capture step builder, plus the
 * abstract base for builders that accept a country code. DocumentCaptureStepBuilder is a Java
 * singleton reached through Instance, and its static ForDrivingLicence and ForPassport calls
 * return Java-backed builders of the matching concrete type.
 * DocumentCaptureWithCountryCodeScreenStepBuilder sits between
 * BaseDocumentCaptureScreenStepBuilder and those concrete builders. Its Invoker subclass lets the
 * runtime wrap Java objects whose static type is only the abstract class.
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

/// <summary>
///     A builder class that provides methods to handle document capture.
/// </summary>
/// <seealso cref="T:Java.Lang.Object" />
[global::Android.Runtime.Register("com/onfido/android/sdk/capture/ui/options/stepbuilder/DocumentCaptureStepBuilder", DoNotGenerateAcw = true)]
public sealed class DocumentCaptureStepBuilder : global::Java.Lang.Object
{
    /// <summary>
    /// Peer metadata for the singleton's Java class; Instance and the static factories look up
    /// their members through it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/ui/options/stepbuilder/DocumentCaptureStepBuilder", typeof(DocumentCaptureStepBuilder));

    [global::Android.Runtime.Register("INSTANCE")]
    public static DocumentCaptureStepBuilder Instance
    {
        get
        {
            // Reads the Java static field on every access rather than caching it, so each call
            // crosses JNI and returns the wrapper for whatever the field holds.
            var __v = _members.StaticFields.GetObjectValue("INSTANCE.Lcom/onfido/android/sdk/capture/ui/options/stepbuilder/DocumentCaptureStepBuilder;");
            return global::Java.Lang.Object.GetObject<DocumentCaptureStepBuilder>(__v.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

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

    internal DocumentCaptureStepBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [global::Android.Runtime.Register("forDrivingLicence", "()Lcom/onfido/android/sdk/capture/ui/options/stepbuilder/document/DrivingLicenceCaptureStepBuilder;", "")]
    public static unsafe global::Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder.Document.DrivingLicenceCaptureStepBuilder ForDrivingLicence()
    {
        try
        {
            // A static call with no arguments needs no receiver object, so this works without
            // touching Instance.
            var __rm = _members.StaticMethods.InvokeObjectMethod("forDrivingLicence.()Lcom/onfido/android/sdk/capture/ui/options/stepbuilder/document/DrivingLicenceCaptureStepBuilder;", null);
            return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder.Document.DrivingLicenceCaptureStepBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
        }
    }

    [global::Android.Runtime.Register("forPassport", "()Lcom/onfido/android/sdk/capture/ui/options/stepbuilder/document/PassportCaptureStepBuilder;", "")]
    public static unsafe global::Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder.Document.PassportCaptureStepBuilder ForPassport()
    {
        try
        {
            var __rm = _members.StaticMethods.InvokeObjectMethod("forPassport.()Lcom/onfido/android/sdk/capture/ui/options/stepbuilder/document/PassportCaptureStepBuilder;", null);
            return global::Java.Lang.Object.GetObject<global::Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder.Document.PassportCaptureStepBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
        }
    }
}

/// <summary>
/// Records the Java generic parameter and its upper bound; the managed class itself is not generic.
/// </summary>
[global::Java.Interop.JavaTypeParameters(new[] {"T extends com.onfido.android.sdk.capture.ui.options.stepbuilder.BaseDocumentCaptureScreenStepBuilder"})]
[global::Android.Runtime.RegisterAttribute("com/onfido/android/sdk/capture/ui/options/stepbuilder/DocumentCaptureWithCountryCodeScreenStepBuilder", DoNotGenerateAcw = true)]
public abstract class DocumentCaptureWithCountryCodeScreenStepBuilder : BaseDocumentCaptureScreenStepBuilder
{
    // A separate _members keyed to this class, so calls made through this type resolve against its
    // own Java class, not the base class's.
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/ui/options/stepbuilder/DocumentCaptureWithCountryCodeScreenStepBuilder", typeof(DocumentCaptureWithCountryCodeScreenStepBuilder));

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

    // Protected wrapping constructor, used by subclasses and by the Invoker to bind an existing
    // Java reference.
    protected DocumentCaptureWithCountryCodeScreenStepBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [global::Android.Runtime.Register(".ctor", "()V", "")]
    public unsafe DocumentCaptureWithCountryCodeScreenStepBuilder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Skips Java construction when a peer is already attached.
        if (Handle != IntPtr.Zero)
            return;

        try
        {
            // Passing GetType() matters because this class is abstract: the runtime type is always
            // a subclass, and the Java object created has to match it.
            var __rm = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        finally
        {
        }
    }
}

/// <summary>
/// Concrete wrapper the runtime can instantiate when a Java reference must be exposed as the
/// abstract DocumentCaptureWithCountryCodeScreenStepBuilder.
/// </summary>
[global::Android.Runtime.Register("com/onfido/android/sdk/capture/ui/options/stepbuilder/DocumentCaptureWithCountryCodeScreenStepBuilder", DoNotGenerateAcw = true)]
internal class DocumentCaptureWithCountryCodeScreenStepBuilderInvoker : DocumentCaptureWithCountryCodeScreenStepBuilder
{
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/ui/options/stepbuilder/DocumentCaptureWithCountryCodeScreenStepBuilder", typeof(DocumentCaptureWithCountryCodeScreenStepBuilderInvoker));

    /// <summary>
    /// Binds the reference through the base wrapping constructor; ThresholdClass is inherited from
    /// the abstract class.
    /// </summary>
    public DocumentCaptureWithCountryCodeScreenStepBuilderInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
    {
    }

    public override global::Java.Interop.JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    protected override global::System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }
}
