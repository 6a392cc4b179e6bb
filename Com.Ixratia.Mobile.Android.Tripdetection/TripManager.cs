/*
 * Wraps the Java TripManager class so that .NET code can construct it, query it and start or stop
 * trips through JNI. Every member forwards to Java through the shared static _members lookup,
 * which is keyed by the Java class name. Each call packs its arguments into a stack-allocated
 * JniArgumentValue array. Java references created for the call are released in a finally block,
 * and GC.KeepAlive holds the managed arguments until Java returns. DoNotGenerateAcw=true means no
 * Java callable wrapper is produced, so the class only wraps Java instances and is sealed against
 * managed subclassing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixratia.Mobile.Android.Tripdetection {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TripManager']"
	[global::Android.Runtime.Register ("com/ixratia/mobile/android/tripdetection/TripManager", DoNotGenerateAcw=true)]
	public sealed class TripManager : global::Java.Lang.Object, global::Com.Ixratia.Mobile.Android.Tripdetection.IGtaManagerWrapper, global::Com.Ixratia.Mobile.Android.Tripdetection.ITripController {
		/// <summary>
		/// JNI class handle taken from the shared peer members; it is the same value that
		/// ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so method and constructor
		/// lookups resolve against the Java TripManager class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Critical type removed by the linker. Keep This Type.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:AvoidAotIncompatibleCode", Justification = "Critical type removed by the linker. Keep This Type. Generics are explicitly disallowed for exported callables.")]
 			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the Java.Lang.Object machinery which Java class this peer binds to; it is paired
		/// with ThresholdType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Critical type removed by the linker. Keep This Type.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:AvoidAotIncompatibleCode", Justification = "Critical type removed by the linker. Keep This Type. Generics are explicitly disallowed for exported callables.")]
			 protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members, so it is TripManager itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Critical type removed by the linker. Keep This Type.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:AvoidAotIncompatibleCode", Justification = "Critical type removed by the linker. Keep This Type. Generics are explicitly disallowed for exported callables.")]
			 protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object; transfer decides
		/// whether this wrapper takes ownership of that reference.
		/// </summary>
		internal TripManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TripManager']/constructor[@name='TripManager' and count(parameter)=4 and parameter[1][@type='java.util.Set&lt;com.ixratia.mobile.android.tripdetection.TelemetryEvent&gt;'] and parameter[2][@type='java.util.List&lt;com.ixratia.mobile.android.common.IFactory&gt;'] and parameter[3][@type='com.ixratia.mobile.android.tripdetection.TripNotificationFactory'] and parameter[4][@type='java.util.Set&lt;com.ixratia.mobile.android.tripdetection.Feature&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Set;Ljava/util/List;Lcom/ixratia/mobile/android/tripdetection/TripNotificationFactory;Ljava/util/Set;)V", "")]
		public unsafe TripManager (global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent>? telemetryEvents, global::System.Collections.Generic.IList<global::Com.Ixratia.Mobile.Android.Common.IFactory> externalRecordProviders, global::Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactory? notificationFactory, global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Tripdetection.Feature>? features) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// A handle that is already set means the Java object exists, so building another one
			// would orphan it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The three collections become local JNI references to Java Set and List objects
			// matching the constructor signature; all three are freed in the finally block.
			global::System.IntPtr native_telemetryEvents = global::Android.Runtime.JavaSet<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent>.ToLocalJniHandle (telemetryEvents);
			global::System.IntPtr native_externalRecordProviders = global::Android.Runtime.JavaList<global::Com.Ixratia.Mobile.Android.Common.IFactory>.ToLocalJniHandle (externalRecordProviders);
			global::System.IntPtr native_features = global::Android.Runtime.JavaSet<global::Com.Ixratia.Mobile.Android.Tripdetection.Feature>.ToLocalJniHandle (features);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_telemetryEvents);
				__args [1] = new JniArgumentValue (native_externalRecordProviders);
				// A null factory is passed to Java as a null reference.
				__args [2] = new JniArgumentValue ((notificationFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationFactory).Handle);
				__args [3] = new JniArgumentValue (native_features);
				// Construction takes two steps. StartCreateInstance allocates the Java object and
				// returns its reference. SetHandle with TransferLocalRef gives this wrapper
				// ownership of that reference. FinishCreateInstance then runs the Java constructor
				// on this already-bound instance, so SetHandle must come between the two calls.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Set;Ljava/util/List;Lcom/ixratia/mobile/android/tripdetection/TripNotificationFactory;Ljava/util/Set;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Set;Ljava/util/List;Lcom/ixratia/mobile/android/tripdetection/TripNotificationFactory;Ljava/util/Set;)V", this, __args);
			} finally {
				// Local references are limited per JNI frame, so they are dropped here whether or
				// not construction throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_telemetryEvents);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_externalRecordProviders);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
				// Holds the managed arguments until Java has finished reading them through their
				// handles.
				global::System.GC.KeepAlive (telemetryEvents);
				global::System.GC.KeepAlive (externalRecordProviders);
				global::System.GC.KeepAlive (notificationFactory);
				global::System.GC.KeepAlive (features);
			}
		}

		/// <summary>
		/// One member table is shared by all instances and resolves each Java method by its
		/// name-and-signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/tripdetection/TripManager", typeof (TripManager));
		/// <summary>
		/// Nothing is cached, so each read calls isEnabled on the Java object and reflects its
		/// current state.
		/// </summary>
		public unsafe bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TripManager']/method[@name='isEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEnabled", "()Z", "")]
			get {
				try {
					// The abstract-invoke form dispatches through the Java object's own class,
					// whatever that runtime class is.
					return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isEnabled.()Z", this, null);
				} finally {
				}
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TripManager']/method[@name='disable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("disable", "(Landroid/content/Context;)V", "")]
		public unsafe void Disable (global::Android.Content.Context? context)
		{
			// Disable takes one argument, the context; a null context reaches Java as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("disable.(Landroid/content/Context;)V", this, __args);
			} finally {
				// Holds the context until the Java call returns, because only its raw handle was
				// passed.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TripManager']/method[@name='startTrip' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("startTrip", "(Landroid/content/Context;JLjava/lang/String;)V", "")]
		public unsafe void StartTrip (global::Android.Content.Context? context, long timestamp, string? mode)
		{
			// The mode string is copied into a new Java string as a local reference, which the
			// finally block deletes. For example, StartTrip(ctx, 1000, "car") sends the context
			// handle, the long 1000 and that string's handle.
			IntPtr native_mode = global::Android.Runtime.JNIEnv.NewString (mode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The timestamp is passed unchanged as a Java long, matching the J in the
				// signature.
				__args [1] = new JniArgumentValue (timestamp);
				__args [2] = new JniArgumentValue (native_mode);
				// Calls startTrip(Context, long, String) on the Java object; it returns nothing.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("startTrip.(Landroid/content/Context;JLjava/lang/String;)V", this, __args);
			} finally {
				// The string reference is released even if the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mode);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='TripManager']/method[@name='stopTrip' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("stopTrip", "(Landroid/content/Context;JLjava/lang/String;)V", "")]
		public unsafe void StopTrip (global::Android.Content.Context? context, long timestamp, string? mode)
		{
			// StopTrip marshals its arguments exactly as StartTrip does, into the same three slots
			// and with the same cleanup.
			IntPtr native_mode = global::Android.Runtime.JNIEnv.NewString (mode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (timestamp);
				__args [2] = new JniArgumentValue (native_mode);
				// Calls stopTrip(Context, long, String), which has the same signature as startTrip
				// but a different Java method.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("stopTrip.(Landroid/content/Context;JLjava/lang/String;)V", this, __args);
			} finally {
				// Frees the mode string's local reference, then keeps the context alive until the
				// call returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mode);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
