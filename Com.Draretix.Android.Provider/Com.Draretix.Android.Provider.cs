/*
 * Binds Java callback interfaces and a record-provider type for managed code. The three listener
 * interfaces cover three callbacks: a failure callback taking a Java exception, a success callback
 * with no arguments, and an update callback whose generic payload arrives as a plain Java object,
 * matching the erased descriptor "(Ljava/lang/Object;)V". Each Register attribute names the Java
 * type and the invoker type used to wrap Java instances. IRecordProviderInvoker wraps an existing
 * Java object. Its constructor first checks that the object is a RecordProvider, then holds a
 * global reference to the object's runtime class until Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Draretix.Android.Provider {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.draretix.android.provider']/interface[@name='GenericProviderRequest.OnFailureListener']"
	[Register ("com/draretix/android/provider/GenericProviderRequest$OnFailureListener", "", "Com.Draretix.Android.Provider.IGenericProviderRequestOnFailureListenerInvoker")]
	public interface IGenericProviderRequestOnFailureListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.provider']/interface[@name='GenericProviderRequest.OnFailureListener']/method[@name='onFailure' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("onFailure", "(Ljava/lang/Exception;)V", "GetOnFailure_Ljava_lang_Exception_Handler:Com.Draretix.Android.Provider.IGenericProviderRequestOnFailureListenerInvoker, Bellalin.Mobile.Components.Bindings.DrareTix.Provider.Droid")]
		void OnFailure (global::Java.Lang.Exception error);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.draretix.android.provider']/interface[@name='GenericProviderRequest.OnSuccessListener']"
	[Register ("com/draretix/android/provider/GenericProviderRequest$OnSuccessListener", "", "Com.Draretix.Android.Provider.IGenericProviderRequestOnSuccessListenerInvoker")]
	public interface IGenericProviderRequestOnSuccessListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.provider']/interface[@name='GenericProviderRequest.OnSuccessListener']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Draretix.Android.Provider.IGenericProviderRequestOnSuccessListenerInvoker, Bellalin.Mobile.Components.Bindings.DrareTix.Provider.Droid")]
		void OnSuccess ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.draretix.android.provider']/interface[@name='GenericProviderRequest.OnUpdateListener']"
	[Register ("com/draretix/android/provider/GenericProviderRequest$OnUpdateListener", "", "Com.Draretix.Android.Provider.IGenericProviderRequestOnUpdateListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IGenericProviderRequestOnUpdateListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.draretix.android.provider']/interface[@name='GenericProviderRequest.OnUpdateListener']/method[@name='onUpdate' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("onUpdate", "(Ljava/lang/Object;)V", "GetOnUpdate_Ljava_lang_Object_Handler:Com.Draretix.Android.Provider.IGenericProviderRequestOnUpdateListenerInvoker, Bellalin.Mobile.Components.Bindings.DrareTix.Provider.Droid")]
		void OnUpdate (global::Java.Lang.Object data);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.draretix.android.provider']/interface[@name='RecordProvider']"
	[Register ("com/draretix/android/provider/RecordProvider", DoNotGenerateAcw=true)]
	internal class IRecordProviderInvoker : global::Java.Lang.Object, global::Com.Draretix.Android.Provider.IRecordProvider {
		/// <summary>
		/// Peer member table keyed on the Java class name; this invoker's JNI lookups go through
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/provider/RecordProvider", typeof (IRecordProviderInvoker));
		/// <summary>
		/// Handle of the statically registered RecordProvider class, used by Validate for the
		/// instance-of test.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's own runtime class, captured in the constructor, rather than
		/// the RecordProvider class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance; zero before the constructor sets it and after
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a JNI handle, typed as IRecordProvider, through
		/// Java.Lang.Object.GetObject.
		/// </summary>
		public static new global::Com.Draretix.Android.Provider.IRecordProvider GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Draretix.Android.Provider.IRecordProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type is rejected
		/// with InvalidCastException before the wrapper takes it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.draretix.android.provider.RecordProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard stops a repeated Dispose from deleting an already released reference, and
			// zeroing afterwards makes later calls do nothing.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// Base disposal runs last, after the class reference has been released.
			base.Dispose (disposing);
		}

		public IRecordProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which is promoted to a global one so it
			// outlives the current JNI frame. The local is then freed at once so it does not stay
			// in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
