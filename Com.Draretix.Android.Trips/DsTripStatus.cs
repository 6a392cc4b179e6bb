/*
 * Exposes a Java trip-status object and its nested state enum to managed code, plus an invoker
 * that lets managed code call a Java object implementing the trip-manager control interface. Every
 * DsTripStatus member forwards to Java through the shared _members table, which resolves methods
 * and fields by name plus JNI signature. Instances are only wrapped from existing Java references
 * through the internal handle constructor, since no public constructor exists. The invoker works
 * both ways: InitializeTripManager calls into Java through a method ID cached against the object's
 * runtime class, and the n_ callback turns a Java call into a call on a managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Draretix.Android.Trips {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']"
	[global::Android.Runtime.Register ("com/draretix/android/trips/DsTripStatus", DoNotGenerateAcw=true)]
	public sealed unsafe class DsTripStatus : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class behind this wrapper, taken from _members so the class lookup is
		/// shared with every member call below.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the same peer-member table the getters use, so inherited
		/// Java calls resolve against this same Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "TRIMMING: Avoid using statics in unbound generic types")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle here and the managed type in the next property are what the base
		/// object machinery takes as this wrapper's threshold; both come from _members, so they
		/// always describe the same class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "TRIMMING: Avoid using statics in unbound generic types")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "TRIMMING: Avoid using statics in unbound generic types")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is not overridable, and not overridden.
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Members are being kept by _members.")]
		internal DsTripStatus (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Single static lookup table for this class: it pairs the JNI class name with the managed
		/// type and resolves the method IDs keyed by strings such as "isEnabled.()Z" used in the
		/// getters.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/draretix/android/trips/DsTripStatus", typeof (DsTripStatus));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']/method[@name='isEnabled' and count(parameter)=0]"
		public bool IsEnabled {
			// Register records the Java method name and signature this getter maps to; the empty
			// third argument means no callback handler is attached, which fits a sealed class that
			// cannot be overridden.
			[global::Android.Runtime.Register ("isEnabled", "()Z", "")]
			get {
				// The key is the method name, a dot, then the JNI signature; "()Z" means no
				// parameters and a Java boolean result, so the call returns a C# bool directly.
				const string __id = "isEnabled.()Z";
				try {
					// A nonvirtual call runs the Java class's own isEnabled; because the class is
					// sealed, no managed override is skipped. The null argument means the call
					// passes no parameters.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']/method[@name='getStatus' and count(parameter)=0]"
		public global::Com.Ixratia.Mobile.Android.Tripdetection.Status Status {
			[global::Android.Runtime.Register ("getStatus", "()Lcom/ixratia/mobile/android/tripdetection/Status;", "")]
			get {
				// The signature names an object return type, so the result arrives as a JNI
				// reference rather than as a value and has to be wrapped on the next line.
				const string __id = "getStatus.()Lcom/ixratia/mobile/android/tripdetection/Status;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local reference to the wrapper, which releases
					// it; a null Java result gives a zero handle and yields null here rather than
					// an exception.
					return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Tripdetection.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']/method[@name='getTimestamp' and count(parameter)=0]"
		public long Timestamp {
			[global::Android.Runtime.Register ("getTimestamp", "()J", "")]
			get {
				// "()J" is a Java long, read as a 64-bit C# long; the value is passed through
				// unchanged, with no unit conversion on this side.
				const string __id = "getTimestamp.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']/method[@name='getTripsToUpload' and count(parameter)=0]"
		public int TripsToUpload {
			[global::Android.Runtime.Register ("getTripsToUpload", "()I", "")]
			get {
				// "()I" is a Java int, so the count comes back as a 32-bit int straight from the
				// Java getter.
				const string __id = "getTripsToUpload.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']/method[@name='getTripState' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getTripState", "()Lcom/draretix/android/trips/DsTripStatus$TripState;", "")]
		public unsafe global::Com.Draretix.Android.Trips.DsTripStatus.TripState GetTripState ()
		{
			// Unlike the getter properties, this is exposed as a method; it returns the nested
			// TripState enum constant that the Java object currently reports.
			const string __id = "getTripState.()Lcom/draretix/android/trips/DsTripStatus$TripState;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the returned enum constant the same way as Status, taking over the local
				// reference; the static members of TripState below are the values to compare it
				// against.
				return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripStatus.TripState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Managed view of the Java enum nested in DsTripStatus; it exposes four constants
		/// (Disabled, Enabled, Started, Stopped), each read from a Java static field when accessed.
		/// </summary>
		[global::Android.Runtime.Register ("com/draretix/android/trips/DsTripStatus$TripState", DoNotGenerateAcw=true)]
		public sealed class TripState : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']/class[@name='TripState']/field[@name='DISABLED']"
			[global::Android.Runtime.Register ("DISABLED")]
			public static global::Com.Draretix.Android.Trips.DsTripStatus.TripState Disabled {
				get {
					// Each access reads the static field afresh over JNI, keyed by the field name,
					// a dot and the field's type signature, then wraps the result and takes
					// ownership of the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripStatus.TripState> (_members.StaticFields.GetObjectValue ("DISABLED.Lcom/draretix/android/trips/DsTripStatus$TripState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']/class[@name='TripState']/field[@name='ENABLED']"
			[global::Android.Runtime.Register ("ENABLED")]
			public static global::Com.Draretix.Android.Trips.DsTripStatus.TripState Enabled {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripStatus.TripState> (_members.StaticFields.GetObjectValue ("ENABLED.Lcom/draretix/android/trips/DsTripStatus$TripState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']/class[@name='TripState']/field[@name='STARTED']"
			[global::Android.Runtime.Register ("STARTED")]
			public static global::Com.Draretix.Android.Trips.DsTripStatus.TripState Started {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripStatus.TripState> (_members.StaticFields.GetObjectValue ("STARTED.Lcom/draretix/android/trips/DsTripStatus$TripState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripStatus']/class[@name='TripState']/field[@name='STOPPED']"
			[global::Android.Runtime.Register ("STOPPED")]
			public static global::Com.Draretix.Android.Trips.DsTripStatus.TripState Stopped {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripStatus.TripState> (_members.StaticFields.GetObjectValue ("STOPPED.Lcom/draretix/android/trips/DsTripStatus$TripState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern as the outer class, but resolved against the nested Java class through
			/// this type's own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "TRIMMING: Avoid using statics in unbound generic types")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "TRIMMING: Avoid using statics in unbound generic types")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "TRIMMING: Avoid using statics in unbound generic types")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// This constructor is not overridable, and not overridden.
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Members are being kept by _members.")]
			internal TripState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Kept separate from the outer class's _members because the enum is its own Java
			/// class, "DsTripStatus$TripState".
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("com/draretix/android/trips/DsTripStatus$TripState", typeof (TripState));
		}
	}

	/// <summary>
	/// Wraps a Java object that implements the control interface so managed code can call it
	/// through IDsTripManagerControl; the interface's Register attribute names this type as its
	/// invoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/draretix/android/trips/DsTripManagerControl", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Interface implementors and Invoker are preserved by linker")]
	internal class IDsTripManagerControlInvoker : global::Java.Lang.Object, IDsTripManagerControl {
		/// <summary>
		/// Global reference to the wrapped object's actual Java class, not to the interface; this
		/// instance owns it and frees it in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface's Java class, used only to check incoming handles in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class of the wrapped object rather than the interface, so the
		/// threshold matches the class the method ID is looked up on.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expectected invoker.GetType()'s Type instance will not be trimmed")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps a handle to the managed peer typed as the interface, reusing an existing wrapper
		/// where one is registered.
		/// </summary>
		public static IDsTripManagerControl? GetObject (IntPtr handle, JniHandleOwnership transfer) => global::Java.Lang.Object.GetObject<IDsTripManagerControl> (handle, transfer);

		/// <summary>
		/// Runs before the base constructor takes the handle, so a Java object of the wrong type is
		/// rejected before any wrapper exists; the InvalidCastException names the object's actual
		/// Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.draretix.android.trips.DsTripManagerControl'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete makes a repeated Dispose skip the delete instead
			// of freeing the same global reference twice; the base is disposed only after the
			// class reference is gone.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDsTripManagerControlInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which would be freed once control returns
			// to Java; it is promoted to a global one so it lasts as long as this wrapper, and the
			// local copy is then dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback, built on the first request and reused
		/// after that.
		/// </summary>
		static Delegate? cb_initializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the interface's Register attribute; the runtime asks for it when it binds the
		/// native method for a managed class that implements the interface.
		/// </summary>
		static Delegate GetInitializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the callback so that a managed exception
			// thrown inside it is handed back to Java instead of crossing the native boundary
			// unhandled.
			if (cb_initializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_ == null)
				cb_initializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InitializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_);
			return cb_initializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_;
		}

		/// <summary>
		/// Entry point Java reaches when it calls initializeTripManager on an object implemented in
		/// managed code; the IntPtr parameters are JNI handles for the environment, the receiver
		/// and the two arguments.
		/// </summary>
		static void n_InitializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application, IntPtr native_builder)
		{
			// DoNotTransfer leaves the references owned by Java, because they are only borrowed
			// for the length of this call.
			IDsTripManagerControl __this = global::Java.Lang.Object.GetObject<IDsTripManagerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Application? application = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer);
			global::Com.Draretix.Android.Trips.DsTripManager.Builder? builder = global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (native_builder, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only silence compiler warnings, so a null Java argument
			// still reaches the managed implementation as null.
			__this.InitializeTripManager (application!, builder!);
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID is cached per invoker on the first call; because it is looked up on
		/// class_ref, it belongs to the concrete Java class.
		/// </summary>
		IntPtr id_initializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_;
		public unsafe void InitializeTripManager (global::Android.App.Application application, global::Com.Draretix.Android.Trips.DsTripManager.Builder builder)
		{
			if (id_initializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_ == IntPtr.Zero)
				id_initializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_ = JNIEnv.GetMethodID (class_ref, "initializeTripManager", "(Landroid/app/Application;Lcom/draretix/android/trips/DsTripManager$Builder;)V");
			// Two stack-allocated slots, one per Java parameter in signature order, application
			// then builder; a null argument becomes a zero handle, which Java sees as null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			__args [1] = new JValue (builder == null ? IntPtr.Zero : builder.Handle);
			// CallVoidMethod is a virtual JNI call, so the Java object's own implementation of
			// initializeTripManager runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_initializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_, __args);
		}

		/// <summary>
		/// Peer table for the interface; java_class_ref and JniPeerMembers read from it, while
		/// method calls use class_ref instead.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/trips/DsTripManagerControl", typeof (IDsTripManagerControlInvoker));
	}
}
