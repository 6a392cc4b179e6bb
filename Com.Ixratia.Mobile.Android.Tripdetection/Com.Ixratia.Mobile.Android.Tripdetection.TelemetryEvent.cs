/*
 * Binds the Java enum TelemetryEvent. Its seven constants (ACCELEROMETER, GPS, GRAVITY, GYROSCOPE,
 * MAGNETOMETER, SPEED, USER_ACCELERATION) are exposed as PascalCase static properties that read
 * the Java static field on each access. Five of those names also exist in Java as static methods
 * that take a SamplingRate and return a TelemetryEvent. Those methods are bound under their
 * uppercase Java names, which keeps them from clashing with the properties spelled with the same
 * words. Every property and method resolves its Java member through the shared `_members` cache by
 * a string key and wraps the returned local reference in a managed TelemetryEvent.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixratia.Mobile.Android.Tripdetection {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']"
	[global::Android.Runtime.Register ("com/ixratia/mobile/android/tripdetection/TelemetryEvent", DoNotGenerateAcw=true)]
	public sealed class TelemetryEvent : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/field[@name='ACCELEROMETER']"
		[Register ("ACCELEROMETER")]
		public static global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent Accelerometer {
			get {
				// Key format is field name, a dot, then the JNI type of the field; here
				// "ACCELEROMETER" with the TelemetryEvent class type selects that enum constant.
				const string __id = "ACCELEROMETER.Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;";
		
			// Each read of the property performs a fresh JNI static field read; this getter keeps
			// no copy of its own.
			var __v = _members.StaticFields.GetObjectValue (__id);
			// TransferLocalRef gives the local reference to GetObject, so the wrapper owns it and
			// no separate delete is needed.
			return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/field[@name='GPS']"
		[Register ("GPS")]
		public static global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent Gps {
			get {
				// GPS has only this field form here; unlike ACCELEROMETER, no static method of the
				// same name is bound in this class.
				const string __id = "GPS.Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;";
		
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/field[@name='GRAVITY']"
		[Register ("GRAVITY")]
		public static global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent Gravity {
			get {
				// GRAVITY is both a field and a method in Java: this property reads the field,
				// while GRAVITY(SamplingRate) further down calls the method.
				const string __id = "GRAVITY.Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;";
		
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/field[@name='GYROSCOPE']"
		[Register ("GYROSCOPE")]
		public static global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent Gyroscope {
			get {
				// A misspelled name or type in this key would not be caught at compile time; it
				// would fail only when the field lookup runs.
				const string __id = "GYROSCOPE.Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;";
		
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/field[@name='MAGNETOMETER']"
		[Register ("MAGNETOMETER")]
		public static global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent Magnetometer {
			get {
				// The Java constant MAGNETOMETER maps to the property Magnetometer; only the key
				// string ties the two together.
				const string __id = "MAGNETOMETER.Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;";
		
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/field[@name='SPEED']"
		[Register ("SPEED")]
		public static global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent Speed {
			get {
				// SPEED, like GPS, is bound only as a field, with no sampling-rate method beside
				// it.
				const string __id = "SPEED.Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;";
		
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/field[@name='USER_ACCELERATION']"
		[Register ("USER_ACCELERATION")]
		public static global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent UserAcceleration {
			get {
				// The underscore name USER_ACCELERATION becomes the property UserAcceleration; the
				// key keeps the exact Java spelling.
				const string __id = "USER_ACCELERATION.Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;";
		
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Internal, so code outside this assembly cannot make new constants; instances come from
		/// wrapping existing Java enum objects.
		/// </summary>
		internal TelemetryEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/method[@name='ACCELEROMETER' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.SamplingRate']]"
		[Register ("ACCELEROMETER", "(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", "")]
		public static unsafe global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent ACCELEROMETER (global::Com.Ixratia.Mobile.Android.Tripdetection.SamplingRate? samplingRate)
		{
			// Calls the static Java method ACCELEROMETER with the given rate and wraps the
			// TelemetryEvent it returns, for example ACCELEROMETER(SamplingRate.OneHz).
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null samplingRate is sent as IntPtr.Zero, which is Java null; how that is
				// handled is up to the Java method.
				__args [0] = new JniArgumentValue (samplingRate == null ? IntPtr.Zero : ((global::Java.Lang.Object) samplingRate).Handle);
				// Method key is the name, a dot, then the full JNI signature: one SamplingRate
				// argument and a TelemetryEvent result.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("ACCELEROMETER.(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds samplingRate reachable until the call returns, so garbage collection
				// cannot release its handle while Java is still using it.
				GC.KeepAlive (samplingRate);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/method[@name='GRAVITY' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.SamplingRate']]"
		[Register ("GRAVITY", "(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", "")]
		public static unsafe global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent GRAVITY (global::Com.Ixratia.Mobile.Android.Tripdetection.SamplingRate? samplingRate)
		{
			// Same call shape as ACCELEROMETER, targeting the static Java method GRAVITY rather
			// than the GRAVITY field read by the Gravity property.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (samplingRate == null ? IntPtr.Zero : ((global::Java.Lang.Object) samplingRate).Handle);
				// Static method call: no instance handle is involved, only the class held by
				// `_members`.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("GRAVITY.(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the argument stays alive for the whole
				// call in every case.
				GC.KeepAlive (samplingRate);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/method[@name='GYROSCOPE' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.SamplingRate']]"
		[Register ("GYROSCOPE", "(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", "")]
		public static unsafe global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent GYROSCOPE (global::Com.Ixratia.Mobile.Android.Tripdetection.SamplingRate? samplingRate)
		{
			// Invokes the static Java method GYROSCOPE with one SamplingRate argument.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (samplingRate == null ? IntPtr.Zero : ((global::Java.Lang.Object) samplingRate).Handle);
				// The result is a local reference to a TelemetryEvent, which the next line
				// converts and takes ownership of.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("GYROSCOPE.(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (samplingRate);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/method[@name='MAGNETOMETER' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.SamplingRate']]"
		[Register ("MAGNETOMETER", "(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", "")]
		public static unsafe global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent MAGNETOMETER (global::Com.Ixratia.Mobile.Android.Tripdetection.SamplingRate? samplingRate)
		{
			// Invokes the static Java method MAGNETOMETER with one SamplingRate argument.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// stackalloc keeps the single argument slot on the stack, which is why the method
				// is unsafe; nothing is left to free after the call.
				__args [0] = new JniArgumentValue (samplingRate == null ? IntPtr.Zero : ((global::Java.Lang.Object) samplingRate).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("MAGNETOMETER.(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (samplingRate);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TelemetryEvent']/method[@name='USER_ACCELERATION' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.SamplingRate']]"
		[Register ("USER_ACCELERATION", "(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", "")]
		public static unsafe global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent USER_ACCELERATION (global::Com.Ixratia.Mobile.Android.Tripdetection.SamplingRate? samplingRate)
		{
			// Invokes the static Java method USER_ACCELERATION, using the exact Java name rather
			// than the PascalCase form used by the property.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (samplingRate == null ? IntPtr.Zero : ((global::Java.Lang.Object) samplingRate).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("USER_ACCELERATION.(Lcom/ixratia/mobile/android/tripdetection/SamplingRate;)Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;", __args);
				// A null result from Java comes back as a zero handle; what GetObject returns for
				// it is decided by the runtime, not by this code.
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (samplingRate);
			}
		}

		/// <summary>
		/// Declared after the members that use it; static initialization still finishes before any
		/// of them runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/tripdetection/TelemetryEvent", typeof (TelemetryEvent));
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
