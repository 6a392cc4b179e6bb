/*
 * Exposes the Java enum SamplingRate to managed code through its single constant, ONE_HZ. The
 * getter reads the Java static field on every access and wraps the result as a managed
 * SamplingRate. Instances come only from wrapping existing Java objects through the internal
 * handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixratia.Mobile.Android.Tripdetection {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='SamplingRate']"
	[global::Android.Runtime.Register ("com/ixratia/mobile/android/tripdetection/SamplingRate", DoNotGenerateAcw=true)]
	public sealed class SamplingRate : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='SamplingRate']/field[@name='ONE_HZ']"
		[Register ("ONE_HZ")]
		public static global::Com.Ixratia.Mobile.Android.Tripdetection.SamplingRate OneHz {
			get {
				// The key joins the Java field name and its JNI type signature with a dot, so
				// "ONE_HZ" of type SamplingRate resolves to that exact static field.
				const string __id = "ONE_HZ.Lcom/ixratia/mobile/android/tripdetection/SamplingRate;";
		
			var __v = _members.StaticFields.GetObjectValue (__id);
			// The static field read yields a local reference, and TransferLocalRef lets the
			// returned wrapper take it over instead of the caller deleting it.
			return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.SamplingRate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Internal, so code outside this assembly cannot make new constants.
		/// </summary>
		internal SamplingRate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/tripdetection/SamplingRate", typeof (SamplingRate));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
