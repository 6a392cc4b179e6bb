/*
 * Binds the Java interface TripNotificationFactory, whose two getters each return an Android
 * Notification, and supports calls in both directions. Managed callers reach a Java implementation
 * through ITripNotificationFactoryInvoker. The invoker checks the handle, keeps a global reference
 * to the object's runtime class, looks up each method ID on first use and releases the class
 * reference in Dispose. Java callers reach a managed implementation through the static n_
 * callbacks, whose delegates are built by the handler methods named in the interface's Register
 * attributes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixratia.Mobile.Android.Tripdetection {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/interface[@name='TripNotificationFactory']"
	[Register ("com/ixratia/mobile/android/tripdetection/TripNotificationFactory", "", "Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactoryInvoker")]
	public partial interface ITripNotificationFactory : IJavaObject, IJavaPeerable {
		/// <summary>
		/// The third Register argument names the invoker method that builds the native callback
		/// used when Java calls this getter on a managed implementation.
		/// </summary>
		[Register ("getTripRecordingStartedNotification", "()Landroid/app/Notification;", "GetGetTripRecordingStartedNotificationHandler:Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactoryInvoker, Bellalin.Mobile.Components.Bindings.Velleno.TripDetection.Droid")]
		global::Android.App.Notification? TripRecordingStartedNotification {
			[Register ("getTripRecordingStartedNotification", "()Landroid/app/Notification;", "GetGetTripRecordingStartedNotificationHandler:Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactoryInvoker, Bellalin.Mobile.Components.Bindings.Velleno.TripDetection.Droid")]
			get;
		}

		[Register ("getTripStartedNotification", "()Landroid/app/Notification;", "GetGetTripStartedNotificationHandler:Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactoryInvoker, Bellalin.Mobile.Components.Bindings.Velleno.TripDetection.Droid")]
		global::Android.App.Notification? TripStartedNotification {
			[Register ("getTripStartedNotification", "()Landroid/app/Notification;", "GetGetTripStartedNotificationHandler:Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactoryInvoker, Bellalin.Mobile.Components.Bindings.Velleno.TripDetection.Droid")]
			get;
		}

	}

	[global::Android.Runtime.Register ("com/ixratia/mobile/android/tripdetection/TripNotificationFactory", DoNotGenerateAcw=true)]
	internal class ITripNotificationFactoryInvoker : global::Java.Lang.Object, ITripNotificationFactory {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/tripdetection/TripNotificationFactory", typeof (ITripNotificationFactoryInvoker));

		/// <summary>
		/// Reference to the declared interface class, used only by Validate; the instance field
		/// class_ref holds the object's actual runtime class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Global reference to this object's runtime class, created in the constructor and deleted
		/// in Dispose; method IDs are looked up against it.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new ITripNotificationFactory? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITripNotificationFactory> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so an object that does not
			// implement the interface is refused with an InvalidCastException naming its Java
			// class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ixratia.mobile.android.tripdetection.TripNotificationFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference, then zeroes it so a second Dispose does not
			// delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITripNotificationFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference; it is promoted to a global one so it
			// outlives this call, and the local one is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getTripRecordingStartedNotification;
#pragma warning disable 0169
		static Delegate GetGetTripRecordingStartedNotificationHandler ()
		{
			// The delegate is built on first request and kept in the static field, so later
			// requests reuse the same instance.
			if (cb_getTripRecordingStartedNotification == null)
				cb_getTripRecordingStartedNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTripRecordingStartedNotification);
			return cb_getTripRecordingStartedNotification;
		}

		static IntPtr n_GetTripRecordingStartedNotification (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller; the wrapper must not
			// release it.
			var __this = global::Java.Lang.Object.GetObject<Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed notification becomes a new local reference for Java to receive; a null
			// notification goes back as Java null.
			return JNIEnv.ToLocalJniHandle (__this.TripRecordingStartedNotification);
		}
#pragma warning restore 0169

		IntPtr id_getTripRecordingStartedNotification;
		public unsafe global::Android.App.Notification? TripRecordingStartedNotification {
			get {
				// The method ID is looked up once per invoker, with IntPtr.Zero meaning it has not
				// been looked up yet.
				if (id_getTripRecordingStartedNotification == IntPtr.Zero)
					id_getTripRecordingStartedNotification = JNIEnv.GetMethodID (class_ref, "getTripRecordingStartedNotification", "()Landroid/app/Notification;");
				// CallObjectMethod returns a local reference that GetObject takes over through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.App.Notification> (JNIEnv.CallObjectMethod  (Handle, id_getTripRecordingStartedNotification), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTripStartedNotification;
#pragma warning disable 0169
		static Delegate GetGetTripStartedNotificationHandler ()
		{
			// Same lazy creation as the recording handler, with its own static slot.
			if (cb_getTripStartedNotification == null)
				cb_getTripStartedNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTripStartedNotification);
			return cb_getTripStartedNotification;
		}

		static IntPtr n_GetTripStartedNotification (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls into managed code here when a managed class implements the interface.
			var __this = global::Java.Lang.Object.GetObject<Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TripStartedNotification);
		}
#pragma warning restore 0169

		IntPtr id_getTripStartedNotification;
		public unsafe global::Android.App.Notification? TripStartedNotification {
			get {
				// Cached separately from the other getter's ID, because each Java method has its
				// own ID.
				if (id_getTripStartedNotification == IntPtr.Zero)
					id_getTripStartedNotification = JNIEnv.GetMethodID (class_ref, "getTripStartedNotification", "()Landroid/app/Notification;");
				return global::Java.Lang.Object.GetObject<global::Android.App.Notification> (JNIEnv.CallObjectMethod  (Handle, id_getTripStartedNotification), JniHandleOwnership.TransferLocalRef);
			}
		}

	}

}
