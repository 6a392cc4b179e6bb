/*
 * Wraps a Java object that implements the result-listener interface so managed code can call it,
 * and also gives Java entry points into a managed implementation. Construction checks the handle's
 * type and keeps a global reference to the object's class. Each outgoing call looks up its JNI
 * method ID on first use, puts its argument into a stack-allocated JValue slot and calls the Java
 * method. The static n_ methods work in the other direction: they resolve managed objects for the
 * incoming handles and call the interface method, through delegates that are built once and cached
 * in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.onfido.android.sdk.capture']/interface[@name='Onfido.OnfidoResultListener']"
	[Register ("com/onfido/android/sdk/capture/Onfido$OnfidoResultListener", DoNotGenerateAcw=true)]
	internal class IOnfidoOnfidoResultListenerInvoker : global::Java.Lang.Object, IOnfidoOnfidoResultListener {
		/// <summary>
		/// Global reference to the wrapped object's runtime class; the method IDs are looked up
		/// against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for the handle, reusing an existing one if there is one;
		/// transfer decides whether the caller's JNI reference is taken over.
		/// </summary>
		public static new IOnfidoOnfidoResultListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnfidoOnfidoResultListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. A handle whose object does not implement the Java
		/// interface throws InvalidCastException, and the message names the object's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.onfido.android.sdk.capture.Onfido.OnfidoResultListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference only if it is set, then zeroes it so a repeated Dispose
		/// cannot delete the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is evaluated as the base-constructor argument, so an invalid handle never
		/// becomes a wrapper. The class arrives as a local reference; it is promoted to a global
		/// one so it stays valid for later calls and on other threads, and then the local reference
		/// is freed.
		/// </summary>
		public IOnfidoOnfidoResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate that native code can call on first request and returns the same
		/// instance afterwards. Its delegate type must match n_OnError's parameter list: two
		/// pointers, one object handle and a void result.
		/// </summary>
		static Delegate GetOnError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_Handler ()
		{
			if (cb_onError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_ == null)
				cb_onError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_);
			return cb_onError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_;
		}

		/// <summary>
		/// Java supplies borrowed references (DoNotTransfer), so neither handle is freed here. The
		/// receiver is mapped to its managed implementation and the Java exception to its wrapper
		/// before OnError is called.
		/// </summary>
		static void n_OnError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exception)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var exception = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.Errors.OnfidoException> (native_exception, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (exception);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the ID has not been looked up yet; after the first call it is cached for this
		/// instance.
		/// </summary>
		IntPtr id_onError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_;
		/// <summary>
		/// A null exception reaches Java as a null reference (IntPtr.Zero). Otherwise the Throwable
		/// handle fills the single slot that the one-parameter signature expects.
		/// </summary>
		public unsafe void OnError (global::Com.Onfido.Android.Sdk.Capture.Errors.OnfidoException exception)
		{
			if (id_onError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_ == IntPtr.Zero)
				id_onError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/onfido/android/sdk/capture/errors/OnfidoException;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (exception == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) exception).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_, __args);
		}

		static Delegate? cb_userCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the OnError delegate, for the completion callback.
		/// </summary>
		static Delegate GetUserCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_Handler ()
		{
			if (cb_userCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_ == null)
				cb_userCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UserCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_);
			return cb_userCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_;
		}

		/// <summary>
		/// Works like n_OnError: the borrowed handles are wrapped and the call is forwarded to
		/// UserCompleted.
		/// </summary>
		static void n_UserCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_ (IntPtr jnienv, IntPtr native__this, IntPtr native_captures)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var captures = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.Upload.Captures> (native_captures, JniHandleOwnership.DoNotTransfer)!;
			__this.UserCompleted (captures);
		}
#pragma warning restore 0169

		IntPtr id_userCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_;
		/// <summary>
		/// The signature string must name the Java parameter type exactly, or the method lookup
		/// fails. A null captures is sent as IntPtr.Zero.
		/// </summary>
		public unsafe void UserCompleted (global::Com.Onfido.Android.Sdk.Capture.Upload.Captures captures)
		{
			if (id_userCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_ == IntPtr.Zero)
				id_userCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_ = JNIEnv.GetMethodID (class_ref, "userCompleted", "(Lcom/onfido/android/sdk/capture/upload/Captures;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (captures == null ? IntPtr.Zero : captures.Handle);
			JNIEnv.CallVoidMethod (Handle, id_userCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_, __args);
		}

		static Delegate? cb_userExited_Lcom_onfido_android_sdk_capture_ExitCode_;
#pragma warning disable 0169
		static Delegate GetUserExited_Lcom_onfido_android_sdk_capture_ExitCode_Handler ()
		{
			if (cb_userExited_Lcom_onfido_android_sdk_capture_ExitCode_ == null)
				cb_userExited_Lcom_onfido_android_sdk_capture_ExitCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UserExited_Lcom_onfido_android_sdk_capture_ExitCode_);
			return cb_userExited_Lcom_onfido_android_sdk_capture_ExitCode_;
		}

		/// <summary>
		/// Works like n_OnError: the exit-code handle is wrapped and the call is forwarded to
		/// UserExited.
		/// </summary>
		static void n_UserExited_Lcom_onfido_android_sdk_capture_ExitCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exitCode)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var exitCode = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.ExitCode> (native_exitCode, JniHandleOwnership.DoNotTransfer)!;
			__this.UserExited (exitCode);
		}
#pragma warning restore 0169

		IntPtr id_userExited_Lcom_onfido_android_sdk_capture_ExitCode_;
		/// <summary>
		/// The exit code is cast to Java.Lang.Object to reach its handle; a null exit code is
		/// passed as a null reference.
		/// </summary>
		public unsafe void UserExited (global::Com.Onfido.Android.Sdk.Capture.ExitCode exitCode)
		{
			if (id_userExited_Lcom_onfido_android_sdk_capture_ExitCode_ == IntPtr.Zero)
				id_userExited_Lcom_onfido_android_sdk_capture_ExitCode_ = JNIEnv.GetMethodID (class_ref, "userExited", "(Lcom/onfido/android/sdk/capture/ExitCode;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (exitCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) exitCode).Handle);
			JNIEnv.CallVoidMethod (Handle, id_userExited_Lcom_onfido_android_sdk_capture_ExitCode_, __args);
		}

		/// <summary>
		/// Describes the Java interface type. java_class_ref reads the class handle from it, and
		/// Validate checks each incoming instance against that handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/onfido/android/sdk/capture/Onfido$OnfidoResultListener", typeof (IOnfidoOnfidoResultListenerInvoker));
		internal static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		/// <summary>
		/// Gives the base Java.Lang.Object the wrapped object's own class, while ThresholdType
		/// below gives it the managed type recorded in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}
	}
}
