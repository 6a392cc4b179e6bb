/*
 * Exposes a Java trip manager singleton and its nested builder and callback types to C# through
 * JNI. Each managed method packs its arguments into a stack-allocated JNI argument array, calls
 * the Java method by a "name.signature" key cached per class in a shared member table, then frees
 * any temporary local references and keeps the managed arguments alive until the call returns. A
 * Builder is configured through chained setters and then handed to InitializeTripManager, while
 * InitializeFileUploader takes an identity callback. The callback interfaces have invoker classes
 * for calls from C# into Java objects, and static handler delegates for calls from Java into
 * managed implementations. An implementor class and an event-args type turn trip status updates
 * into a .NET event handler call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591


namespace Com.Draretix.Android.Trips
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager']"
	[global::Android.Runtime.Register ("com/draretix/android/trips/DsTripManager", DoNotGenerateAcw=true)]
	public sealed class DsTripManager : global::Java.Lang.Object, global::Com.Draretix.Android.Trips.IDsTripManagerControl {
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Draretix.Android.Trips.DsTripManager Instance {
			// Each read looks up the Java static field again rather than caching the wrapper, so
			// it always reflects the current Java value.
			get {
				// The key is the field name, a dot, then its JNI type signature; "L...;" marks an
				// object of the named Java class.
				const string __id = "INSTANCE.Lcom/draretix/android/trips/DsTripManager;";
				// The field ID is resolved once through the shared member table and reused on
				// later reads; the value comes back as a JNI local reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives the local reference to GetObject, which wraps it as a
				// DsTripManager and releases the local reference itself.
				return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Handle to the Java class object held by the shared member table; callers read it but
		/// must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the per-class table, so every instance resolves method and field IDs against
			// the same cache.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class handle from the member table as this type's threshold class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered with the member table as the threshold type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared JNI member lookup for the Java class `com/draretix/android/trips/DsTripManager`.
		/// Every field and method ID resolved through it is cached per class, not per instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/trips/DsTripManager", typeof (global::Com.Draretix.Android.Trips.DsTripManager));

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes ownership of a
		/// local reference. There is no public constructor, so instances come only from Instance or
		/// from Java.
		/// </summary>
		internal DsTripManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager']/method[@name='disableTripManager' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register ("disableTripManager", "(Landroid/content/Context;Z)V", "")]
		public unsafe void DisableTripManager (global::Android.Content.Context context, bool deleteTripFiles)
		{
			// In the signature, Z is a Java boolean and V a void return, so this matches a Java
			// method taking a Context and a boolean.
			const string __id = "disableTripManager.(Landroid/content/Context;Z)V";
			try {
				// The argument array lives on the stack, so it stays valid only for this
				// synchronous call and needs no cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context becomes a JNI null reference; otherwise the context is cast to
				// Java.Lang.Object to read its JNI handle.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The managed bool is stored as a JNI boolean, matching Z in the signature.
				__args [1] = new JniArgumentValue (deleteTripFiles);
				// The first call resolves the method ID from the key and caches it per class; the
				// call is dispatched virtually on the Java object.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed context reachable until the Java call has finished, so its
				// Java reference is not released while Java is still using the handle.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager']/method[@name='enableTripManager' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("enableTripManager", "(Landroid/content/Context;)V", "")]
		public unsafe void EnableTripManager (global::Android.Content.Context context)
		{
			// Same pattern as DisableTripManager with a single Context argument and no boolean.
			const string __id = "enableTripManager.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passes one argument; a null context reaches Java as null.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager']/method[@name='initializeFileUploader' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='com.draretix.android.trips.DsTripManager.DsIdentityCallback']]"
		[Register ("initializeFileUploader", "(Landroid/app/Application;Lcom/draretix/android/trips/DsTripManager$DsIdentityCallback;)V", "")]
		public unsafe void InitializeFileUploader (global::Android.App.Application application, global::Com.Draretix.Android.Trips.DsTripManager.IDsIdentityCallback callback)
		{
			// Signature order is Application, then the callback interface, then a void return; the
			// argument array must follow that order.
			const string __id = "initializeFileUploader.(Landroid/app/Application;Lcom/draretix/android/trips/DsTripManager$DsIdentityCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// The callback must be a Java-backed object, since only its JNI handle reaches
				// Java; null passes as JNI null.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Java receives both handles; any later calls Java makes on the callback arrive
				// through the identity callback invoker or its native handler.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Both managed arguments are kept alive until after the call returns, even if it
				// throws.
				GC.KeepAlive (application);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager']/method[@name='initializeTripManager' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='com.draretix.android.trips.DsTripManager.Builder']]"
		[Register ("initializeTripManager", "(Landroid/app/Application;Lcom/draretix/android/trips/DsTripManager$Builder;)V", "")]
		public unsafe void InitializeTripManager (global::Android.App.Application application, global::Com.Draretix.Android.Trips.DsTripManager.Builder builder)
		{
			// Takes the Application and a configured Builder; the builder's settings reach Java
			// only through this call.
			const string __id = "initializeTripManager.(Landroid/app/Application;Lcom/draretix/android/trips/DsTripManager$Builder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// The builder's own JNI handle is passed, so its Java-side state, set by earlier
				// setter calls, is what Java reads.
				__args [1] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (application);
				GC.KeepAlive (builder);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager']/method[@name='startTrip' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String']]"
		[Register ("startTrip", "(Landroid/content/Context;JLjava/lang/String;)V", "")]
		public unsafe void StartTrip (global::Android.Content.Context context, long timestamp, string mode)
		{
			// J in the signature is a Java long, so the timestamp keeps its full 64-bit range.
			const string __id = "startTrip.(Landroid/content/Context;JLjava/lang/String;)V";
			// Creates a Java string from mode as a local reference; it must be freed in the
			// finally block.
			IntPtr native_mode = global::Android.Runtime.JNIEnv.NewString (mode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// timestamp goes across as a 64-bit Java long with no conversion.
				__args [1] = new JniArgumentValue (timestamp);
				__args [2] = new JniArgumentValue (native_mode);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The Java string's local reference is deleted even if the call throws, before the
				// context is kept alive.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mode);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager']/method[@name='stopTrip' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String']]"
		[Register ("stopTrip", "(Landroid/content/Context;JLjava/lang/String;)V", "")]
		public unsafe void StopTrip (global::Android.Content.Context context, long timestamp, string mode)
		{
			// Same argument layout as StartTrip: Context, long timestamp, String mode, void
			// return.
			const string __id = "stopTrip.(Landroid/content/Context;JLjava/lang/String;)V";
			// A new Java string per call; its local reference is released in the finally block
			// below.
			IntPtr native_mode = global::Android.Runtime.JNIEnv.NewString (mode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (timestamp);
				__args [2] = new JniArgumentValue (native_mode);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Deletes the temporary string so repeated stop calls do not grow the JNI local
				// reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mode);
				GC.KeepAlive (context);
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']"
		[global::Android.Runtime.Register ("com/draretix/android/trips/DsTripManager$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
	
			/// <summary>
			/// The builder keeps its own per-class member table, separate from the outer manager's
			/// table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/trips/DsTripManager$Builder", typeof (global::Com.Draretix.Android.Trips.DsTripManager.Builder));
			
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
	
			/// <summary>
			/// Wraps an existing Java builder, for example the one each setter returns to the
			/// caller.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/constructor[@name='DsTripManager.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already attached, the Java object exists and a second one must
				// not be created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Because Builder is sealed, GetType() is always Builder, so this allocates a
					// Java builder for the no-argument constructor "()V".
					var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Attaches the new local reference to this peer and transfers ownership, so
					// the wrapper manages its lifetime.
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java no-argument constructor on the object already attached to this
					// peer.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/method[@name='addTripProviders' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.ExternalRecordProvider...']]"
			[Register ("addTripProviders", "([Lcom/ixratia/mobile/android/tripdetection/ExternalRecordProvider;)Lcom/draretix/android/trips/DsTripManager$Builder;", "")]
			public unsafe global::Com.Draretix.Android.Trips.DsTripManager.Builder AddTripProviders (params global::Com.Ixratia.Mobile.Android.Tripdetection.IExternalRecordProvider[] providers)
			{
				// The leading "[" marks a Java array of the provider type; the method returns a
				// builder so calls can be chained.
				const string __id = "addTripProviders.([Lcom/ixratia/mobile/android/tripdetection/ExternalRecordProvider;)Lcom/draretix/android/trips/DsTripManager$Builder;";
				// Builds a Java array from the managed providers as a local reference.
				var native_providers = global::Android.Runtime.JNIEnv.NewArray (providers);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_providers);
					// Called non-virtually on the builder's own Java class; the result comes back
					// as a local reference.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				    // Wraps the returned builder; ownership of the local reference passes to
				    // GetObject.
				    return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// With a null array nothing is copied back or deleted; the cleanup runs only
					// for a real array.
					if (providers != null) {
						// Copies the Java array's elements back into the managed array, so if Java
						// replaced element 1 of a two-element array, providers[1] shows that
						// object after return.
						global::Android.Runtime.JNIEnv.CopyArray (native_providers, providers);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_providers);
					}
					// Keeps the managed array reachable until all cleanup is done.
					GC.KeepAlive (providers);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/method[@name='addTripProviders' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;com.ixratia.mobile.android.tripdetection.ExternalRecordProvider&gt;']]"
			[Register ("addTripProviders", "(Ljava/util/Collection;)Lcom/draretix/android/trips/DsTripManager$Builder;", "")]
			public unsafe global::Com.Draretix.Android.Trips.DsTripManager.Builder AddTripProviders (global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Tripdetection.IExternalRecordProvider> providers)
			{
				const string __id = "addTripProviders.(Ljava/util/Collection;)Lcom/draretix/android/trips/DsTripManager$Builder;";
				// Converts the managed collection into a Java collection held as a local
				// reference; unlike the array overload, nothing is copied back afterwards.
				IntPtr native_providers = JavaCollection<global::Com.Ixratia.Mobile.Android.Tripdetection.IExternalRecordProvider>.ToLocalJniHandle (providers);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_providers);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				    return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleted unconditionally in finally, even when the call throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_providers);
					GC.KeepAlive (providers);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/method[@name='setTripFeatures' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.Feature...']]"
			[Register ("setTripFeatures", "([Lcom/ixratia/mobile/android/tripdetection/Feature;)Lcom/draretix/android/trips/DsTripManager$Builder;", "")]
			public unsafe global::Com.Draretix.Android.Trips.DsTripManager.Builder SetTripFeatures (params global::Com.Ixratia.Mobile.Android.Tripdetection.Feature[] features)
			{
				// Array overload for features; same array, copy-back and release steps as the
				// provider array overload.
				const string __id = "setTripFeatures.([Lcom/ixratia/mobile/android/tripdetection/Feature;)Lcom/draretix/android/trips/DsTripManager$Builder;";
				var native_features = global::Android.Runtime.JNIEnv.NewArray (features);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_features);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				    return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Copy-back and release happen only for a non-null features array.
					if (features != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_features, features);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
					}
					GC.KeepAlive (features);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/method[@name='setTripFeatures' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;com.ixratia.mobile.android.tripdetection.Feature&gt;']]"
			[Register ("setTripFeatures", "(Ljava/util/Collection;)Lcom/draretix/android/trips/DsTripManager$Builder;", "")]
			public unsafe global::Com.Draretix.Android.Trips.DsTripManager.Builder SetTripFeatures (global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Tripdetection.Feature> features)
			{
				const string __id = "setTripFeatures.(Ljava/util/Collection;)Lcom/draretix/android/trips/DsTripManager$Builder;";
				// Collection overload: the Java collection is built once, passed, then released in
				// finally.
				IntPtr native_features = JavaCollection<global::Com.Ixratia.Mobile.Android.Tripdetection.Feature>.ToLocalJniHandle (features);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_features);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				    return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
					GC.KeepAlive (features);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/method[@name='setTripNotification' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.TripNotificationFactory']]"
			[Register ("setTripNotification", "(Lcom/ixratia/mobile/android/tripdetection/TripNotificationFactory;)Lcom/draretix/android/trips/DsTripManager$Builder;", "")]
			public unsafe global::Com.Draretix.Android.Trips.DsTripManager.Builder SetTripNotification (global::Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactory notificationFactory)
			{
				// Takes one Java-backed factory object and returns the builder for chaining.
				const string __id = "setTripNotification.(Lcom/ixratia/mobile/android/tripdetection/TripNotificationFactory;)Lcom/draretix/android/trips/DsTripManager$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null factory passes JNI null to the Java setter.
					__args [0] = new JniArgumentValue ((notificationFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationFactory).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				    return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (notificationFactory);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/method[@name='setTripStatusListener' and count(parameter)=1 and parameter[1][@type='com.draretix.android.trips.DsTripManager.TripStatusListener']]"
			[Register ("setTripStatusListener", "(Lcom/draretix/android/trips/DsTripManager$TripStatusListener;)Lcom/draretix/android/trips/DsTripManager$Builder;", "")]
			public unsafe global::Com.Draretix.Android.Trips.DsTripManager.Builder SetTripStatusListener (global::Com.Draretix.Android.Trips.DsTripManager.ITripStatusListener tripStatusListener)
			{
				// The listener may be a Java-backed ITripStatusListener, such as the implementor
				// class below, that routes updates to a managed handler.
				const string __id = "setTripStatusListener.(Lcom/draretix/android/trips/DsTripManager$TripStatusListener;)Lcom/draretix/android/trips/DsTripManager$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((tripStatusListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tripStatusListener).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				    return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (tripStatusListener);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/method[@name='setTripTelemetry' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.TelemetryEvent...']]"
			[Register ("setTripTelemetry", "([Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;)Lcom/draretix/android/trips/DsTripManager$Builder;", "")]
			public unsafe global::Com.Draretix.Android.Trips.DsTripManager.Builder SetTripTelemetry (params global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent[] telemetry)
			{
				// Array overload for telemetry events, handled like the provider and feature
				// arrays.
				const string __id = "setTripTelemetry.([Lcom/ixratia/mobile/android/tripdetection/TelemetryEvent;)Lcom/draretix/android/trips/DsTripManager$Builder;";
				var native_telemetry = global::Android.Runtime.JNIEnv.NewArray (telemetry);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_telemetry);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				    return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// For a non-null array, Java-side changes are copied into telemetry before the
					// local reference is freed.
					if (telemetry != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_telemetry, telemetry);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_telemetry);
					}
					GC.KeepAlive (telemetry);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/method[@name='setTripTelemetry' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;com.ixratia.mobile.android.tripdetection.TelemetryEvent&gt;']]"
			[Register ("setTripTelemetry", "(Ljava/util/Collection;)Lcom/draretix/android/trips/DsTripManager$Builder;", "")]
			public unsafe global::Com.Draretix.Android.Trips.DsTripManager.Builder SetTripTelemetry (global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent> telemetry)
			{
				const string __id = "setTripTelemetry.(Ljava/util/Collection;)Lcom/draretix/android/trips/DsTripManager$Builder;";
				// Collection form: converted to a Java collection local reference and released
				// after the call.
				IntPtr native_telemetry = JavaCollection<global::Com.Ixratia.Mobile.Android.Tripdetection.TelemetryEvent>.ToLocalJniHandle (telemetry);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_telemetry);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				    return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_telemetry);
					GC.KeepAlive (telemetry);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/class[@name='DsTripManager.Builder']/method[@name='setUploadWiFiOnly' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUploadWiFiOnly", "(Z)Lcom/draretix/android/trips/DsTripManager$Builder;", "")]
			public unsafe global::Com.Draretix.Android.Trips.DsTripManager.Builder SetUploadWiFiOnly (bool isUploadWiFiOnly)
			{
				// Z is a Java boolean; the method returns a builder so it can end a setter chain.
				const string __id = "setUploadWiFiOnly.(Z)Lcom/draretix/android/trips/DsTripManager$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Only a primitive goes across, so there are no references to free afterwards.
					__args [0] = new JniArgumentValue (isUploadWiFiOnly);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				    return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			
		}
		
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.draretix.android.trips']/interface[@name='DsTripManager.DsIdentityCallback']"
		[Register ("com/draretix/android/trips/DsTripManager$DsIdentityCallback", "", "Com.Draretix.Android.Trips.DsTripManager/IDsIdentityCallbackInvoker")]
		public interface IDsIdentityCallback : IJavaObject {
			
			global::Com.Ixratia.Mobile.Android.Common.Identity Identity {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/interface[@name='DsTripManager.DsIdentityCallback']/method[@name='getIdentity' and count(parameter)=0]"
				[Register ("getIdentity", "()Lcom/ixratia/mobile/android/common/Identity;", "GetGetIdentityHandler:Com.Draretix.Android.Trips.DsTripManager/IDsIdentityCallbackInvoker, Bellalin.Mobile.Components.Bindings.Velleno.TripDetectionUmbrella.Droid")]
				get;
			}

		}
		
		/// <summary>
		/// Wraps a Java object that implements the identity callback interface so C# can call
		/// getIdentity on it.
		/// </summary>
		[global::Android.Runtime.Register ("com/draretix/android/trips/DsTripManager$DsIdentityCallback", DoNotGenerateAcw=true)]
		internal class IDsIdentityCallbackInvoker : global::Java.Lang.Object, IDsIdentityCallback {
			
			/// <summary>
			/// Table keyed to the Java interface type, used by Validate to check instance types.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/trips/DsTripManager$DsIdentityCallback", typeof (IDsIdentityCallbackInvoker));

			/// <summary>
			/// The interface class handle, as opposed to class_ref, which is the concrete runtime
			/// class of the wrapped object.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Reports the concrete class of the wrapped object, not the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class; set in the constructor and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns a managed view of a Java handle as the callback interface; transfer controls
			/// ownership of that handle.
			/// </summary>
			public static IDsIdentityCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IDsIdentityCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so a wrong-typed object is
			/// rejected before any peer exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// A handle whose Java object does not implement the interface throws
				// InvalidCastException naming that object's Java class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.draretix.android.trips.DsTripManager.DsIdentityCallback"));
				return handle;
			}

			/// <summary>
			/// Releases the class global reference before the base dispose releases the object
			/// itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check and the reset below make a second Dispose call a no-op for this
				// reference.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate is evaluated in the base constructor argument, so the type check happens
			/// first.
			/// </summary>
			public IDsIdentityCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference valid only in the current JNI frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The class is promoted to a global reference for later calls, and the local one
				// is freed at once.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Created on first request and then reused for every Java-to-managed getIdentity call.
			/// </summary>
			static Delegate cb_getIdentity;
#pragma warning disable 0169
			/// <summary>
			/// Named in the interface's Register attribute; the runtime calls it to get the native
			/// entry point for getIdentity on a managed implementation.
			/// </summary>
			static Delegate GetGetIdentityHandler ()
			{
				if (cb_getIdentity == null)
					cb_getIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentity);
				return cb_getIdentity;
			}

			/// <summary>
			/// Entry point Java calls on a managed implementation: jnienv is the JNI environment,
			/// native__this the Java object.
			/// </summary>
			static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the incoming reference belongs to Java's call frame and
				// must not be freed here.
				global::Com.Draretix.Android.Trips.DsTripManager.IDsIdentityCallback __this = global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.IDsIdentityCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the managed Identity and returns a new local reference for Java to receive
				// as the method's result.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Identity);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker, because it is resolved against this object's own
			/// runtime class.
			/// </summary>
			IntPtr id_getIdentity;
			public unsafe global::Com.Ixratia.Mobile.Android.Common.Identity Identity {
				get {
					// Zero means not yet resolved; the lookup runs on the first read only.
					if (id_getIdentity == IntPtr.Zero)
						id_getIdentity = JNIEnv.GetMethodID (class_ref, "getIdentity", "()Lcom/ixratia/mobile/android/common/Identity;");
					// CallObjectMethod returns a local reference, which TransferLocalRef hands to
					// GetObject to wrap and release.
					return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.Identity> (JNIEnv.CallObjectMethod  (Handle, id_getIdentity), JniHandleOwnership.TransferLocalRef);
				}
			}
		}
		
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.draretix.android.trips']/interface[@name='DsTripManager.TripStatusListener']"
		[Register ("com/draretix/android/trips/DsTripManager$TripStatusListener", "", "Com.Draretix.Android.Trips.DsTripManager/ITripStatusListenerInvoker")]
		public interface ITripStatusListener : IJavaObject {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.trips']/interface[@name='DsTripManager.TripStatusListener']/method[@name='onTripStatusUpdate' and count(parameter)=1 and parameter[1][@type='com.draretix.android.trips.DsTripStatus']]"
			[Register ("onTripStatusUpdate", "(Lcom/draretix/android/trips/DsTripStatus;)V", "GetOnTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_Handler:Com.Draretix.Android.Trips.DsTripManager/ITripStatusListenerInvoker, Bellalin.Mobile.Components.Bindings.Velleno.TripDetectionUmbrella.Droid")]
			void OnTripStatusUpdate (global::Com.Draretix.Android.Trips.DsTripStatus tripStatus);
		}
		
		/// <summary>
		/// Same invoker pattern as the identity callback, for the trip status listener interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/draretix/android/trips/DsTripManager$TripStatusListener", DoNotGenerateAcw=true)]
		internal class ITripStatusListenerInvoker : global::Java.Lang.Object, ITripStatusListener {
			
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/trips/DsTripManager$TripStatusListener", typeof (ITripStatusListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the listener's runtime class, released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static ITripStatusListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ITripStatusListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.draretix.android.trips.DsTripManager.TripStatusListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the type first, then caches a global reference to the listener's runtime
			/// class.
			/// </summary>
			public ITripStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily creates, then reuses, the native entry point that Java calls for
			/// onTripStatusUpdate on a managed listener.
			/// </summary>
			static Delegate GetOnTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_Handler ()
			{
				if (cb_onTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_ == null)
					cb_onTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_);
				return cb_onTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_;
			}

			/// <summary>
			/// Called from Java with the listener and a status object, both as JNI references owned
			/// by Java's call frame.
			/// </summary>
			static void n_OnTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tripStatus)
			{
				global::Com.Draretix.Android.Trips.DsTripManager.ITripStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripManager.ITripStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The status is wrapped without taking ownership; a null Java status becomes a
				// null managed value.
				global::Com.Draretix.Android.Trips.DsTripStatus tripStatus = global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Trips.DsTripStatus> (native_tripStatus, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the managed listener, such as the implementor's OnTripStatusUpdate
				// below.
				__this.OnTripStatusUpdate (tripStatus);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onTripStatusUpdate on this listener's concrete class; zero
			/// until first use.
			/// </summary>
			IntPtr id_onTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_;
			public unsafe void OnTripStatusUpdate (global::Com.Draretix.Android.Trips.DsTripStatus tripStatus)
			{
				// Resolved on the first call and then reused for the invoker's lifetime.
				if (id_onTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_ == IntPtr.Zero)
					id_onTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_ = JNIEnv.GetMethodID (class_ref, "onTripStatusUpdate", "(Lcom/draretix/android/trips/DsTripStatus;)V");
				// Uses the JNIEnv API with JValue arguments and the per-instance method ID instead
				// of the shared member table.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((tripStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tripStatus).Handle);
				// Calls the Java listener directly on its handle; a null status passes as JNI
				// null.
				JNIEnv.CallVoidMethod (Handle, id_onTripStatusUpdate_Lcom_draretix_android_trips_DsTripStatus_, __args);
			}
		}
		
		/// <summary>
		/// Carries one trip status to event handlers; the value is set once in the constructor and
		/// is read-only afterwards.
		/// </summary>
		public class TripStatusEventArgs : global::System.EventArgs {
			
			public TripStatusEventArgs (global::Com.Draretix.Android.Trips.DsTripStatus tripStatus)
			{
				this.tripStatus = tripStatus;
			}

			global::Com.Draretix.Android.Trips.DsTripStatus tripStatus;
			public global::Com.Draretix.Android.Trips.DsTripStatus TripStatus {
				get { return tripStatus; }
			}
		}

		/// <summary>
		/// Registered under a Java class name of its own so Java can hold and call this managed
		/// listener.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/draretix/android/trips/DsTripManager_TripStatusListenerImplementor")]
		internal sealed class ITripStatusListenerImplementor : global::Java.Lang.Object, ITripStatusListener {
			
			/// <summary>
			/// Passed unchanged as the sender argument on every handler call.
			/// </summary>
			object sender;
			
			/// <summary>
			/// StartCreateInstance allocates the Java object for the "()V" constructor, and the
			/// base constructor takes ownership of that local reference.
			/// </summary>
			public ITripStatusListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/draretix/android/trips/DsTripManager_TripStatusListenerImplementor", "()V", new JValue []{}), JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor after the handle is attached to this managed object,
				// then stores the sender.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				this.sender = sender;
			}

			/// <summary>
			/// Multicast handler field; null means no subscriber, and OnTripStatusUpdate then does
			/// nothing.
			/// </summary>
			public EventHandler<TripStatusEventArgs> Handler;

			public void OnTripStatusUpdate (global::Com.Draretix.Android.Trips.DsTripStatus tripStatus)
			{
				// Copies the delegate to a local first, so a handler removed between the null
				// check and the call cannot cause a null dereference.
				var __h = Handler;
				if (__h != null)
					__h (sender, new TripStatusEventArgs (tripStatus));
			}

			/// <summary>
			/// True once every handler is removed; value must not be null, since its field is read
			/// directly.
			/// </summary>
			internal static bool __IsEmpty (ITripStatusListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
