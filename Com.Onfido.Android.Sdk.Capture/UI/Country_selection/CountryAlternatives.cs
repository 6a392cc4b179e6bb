/*
 * Represents a Java enum as a sealed Java.Lang.Enum subclass. Only the JNI-reference constructor
 * exists, and it is internal, so managed code cannot create new values; instances arise only when
 * the runtime wraps references handed back from Java.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture.UI.Country_selection;

[global::Android.Runtime.Register("com/onfido/android/sdk/capture/ui/country_selection/CountryAlternatives", DoNotGenerateAcw = true)]
public sealed class CountryAlternatives : global::Java.Lang.Enum
{
    static readonly JniPeerMembers _members = new XAPeerMembers("com/onfido/android/sdk/capture/ui/country_selection/CountryAlternatives", typeof(CountryAlternatives));

    internal static IntPtr
        class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    public override global::Java.Interop.JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    /// <summary>
    /// ThresholdClass and class_ref both resolve to the same class handle held in _members.
    /// </summary>
    protected override IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override global::System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    internal CountryAlternatives(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }
}
