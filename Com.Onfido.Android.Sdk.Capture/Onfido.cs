/*
 * Wraps a Java object implementing the entry interface so managed code can call its three methods:
 * handleActivityResult, and two startActivityForResult overloads, one taking an Activity and one
 * an AndroidX Fragment. The structure matches the listener wrapper. Construction validates the
 * handle and keeps a global class reference. Each call looks up and caches its method ID, then
 * calls through JNI with a stack-allocated argument array. Static n_ methods with lazily cached
 * delegates route calls that come from Java to a managed implementation of the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.onfido.android.sdk.capture']/interface[@name='Onfido']"
	[Register ("com/onfido/android/sdk/capture/Onfido", DoNotGenerateAcw=true)]
	internal class IOnfidoInvoker : global::Java.Lang.Object, IOnfido {
		/// <summary>
		/// Global reference to the wrapped object's runtime class; every method-ID lookup uses it,
		/// and Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for the handle, reusing an existing one if there is one;
		/// transfer controls whether the caller's JNI reference is taken over.
		/// </summary>
		public static new IOnfido? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnfido> (handle, transfer);
		}

		/// <summary>
		/// Rejects any handle whose object is not an instance of the Java interface, throwing
		/// InvalidCastException with the object's real class name before the base constructor runs.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.onfido.android.sdk.capture.Onfido"));
			return handle;
		}

		/// <summary>
		/// Zeroing after deletion makes a second Dispose skip the delete, so the global reference
		/// is never released twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is evaluated as the base-constructor argument, so only checked handles become
		/// wrappers. The object's class is fetched as a local reference, kept as a global one so
		/// later calls can use it, and the local reference is freed at once.
		/// </summary>
		public IOnfidoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_handleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request and reused afterwards. _JniMarshal_PPILL_V has to match
		/// n_HandleActivityResult's parameters: environment, receiver, an int result code, then two
		/// object handles.
		/// </summary>
		static Delegate GetHandleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_Handler ()
		{
			if (cb_handleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_ == null)
				cb_handleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_HandleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_);
			return cb_handleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_;
		}

		/// <summary>
		/// The result code arrives as a plain int, and the intent and listener arrive as borrowed
		/// handles that are not freed here. The listener handle is mapped to the managed listener
		/// interface before the call is forwarded.
		/// </summary>
		static void n_HandleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_ (IntPtr jnienv, IntPtr native__this, int resultCode, IntPtr native_intent, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.IOnfido> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListener> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleActivityResult (resultCode, intent, _callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance once looked up; zero means the lookup has not happened yet.
		/// </summary>
		IntPtr id_handleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_;
		/// <summary>
		/// Slot order must follow the signature "(ILandroid/content/Intent;...)V": the int comes
		/// first, then the intent and the listener. A null intent or callback is sent as
		/// IntPtr.Zero. For example, resultCode 0 with a null intent fills the slots as {0,
		/// IntPtr.Zero, callback handle}.
		/// </summary>
		public unsafe void HandleActivityResult (int resultCode, global::Android.Content.Intent? intent, global::Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListener callback)
		{
			if (id_handleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_ == IntPtr.Zero)
				id_handleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_ = JNIEnv.GetMethodID (class_ref, "handleActivityResult", "(ILandroid/content/Intent;Lcom/onfido/android/sdk/capture/Onfido$OnfidoResultListener;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (resultCode);
			__args [1] = new JValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			__args [2] = new JValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			JNIEnv.CallVoidMethod (Handle, id_handleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_, __args);
		}

		static Delegate? cb_startActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching, with a delegate type matching the (receiver, Activity handle, int,
		/// config handle) parameter list of the Activity entry point.
		/// </summary>
		static Delegate GetStartActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_Handler ()
		{
			if (cb_startActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_ == null)
				cb_startActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_StartActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_);
			return cb_startActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_;
		}

		/// <summary>
		/// Wraps the borrowed Activity and config handles and forwards to the Activity overload,
		/// keeping the request code as received.
		/// </summary>
		static void n_StartActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, int requestCode, IntPtr native_onfidoConfig)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.IOnfido> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
			var onfidoConfig = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.OnfidoConfig> (native_onfidoConfig, JniHandleOwnership.DoNotTransfer)!;
			__this.StartActivityForResult (activity, requestCode, onfidoConfig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept apart from the Fragment overload's ID because both Java methods are named
		/// startActivityForResult but have different signatures, so each lookup resolves to a
		/// different method.
		/// </summary>
		IntPtr id_startActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_;
		/// <summary>
		/// Slots are filled in order as Activity, request code, config. The Activity is cast to
		/// Java.Lang.Object to reach its handle, and the config handle is read directly. A null
		/// Activity or config reaches Java as a null reference.
		/// </summary>
		public unsafe void StartActivityForResult (global::Android.App.Activity? activity, int requestCode, global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig onfidoConfig)
		{
			if (id_startActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_ == IntPtr.Zero)
				id_startActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_ = JNIEnv.GetMethodID (class_ref, "startActivityForResult", "(Landroid/app/Activity;ILcom/onfido/android/sdk/capture/OnfidoConfig;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JValue (requestCode);
			__args [2] = new JValue (onfidoConfig == null ? IntPtr.Zero : onfidoConfig.Handle);
			JNIEnv.CallVoidMethod (Handle, id_startActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_, __args);
		}

		static Delegate? cb_startActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the Activity variant; the delegate type is the same because both
		/// entry points take the same parameter kinds.
		/// </summary>
		static Delegate GetStartActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_Handler ()
		{
			if (cb_startActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_ == null)
				cb_startActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_StartActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_);
			return cb_startActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_;
		}

		/// <summary>
		/// Same as the Activity entry point, except the first handle is wrapped as an AndroidX
		/// Fragment, so the Fragment overload is called.
		/// </summary>
		static void n_StartActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fragment, int requestCode, IntPtr native_onfidoConfig)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.IOnfido> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var fragment = global::Java.Lang.Object.GetObject<AndroidX.Fragment.App.Fragment> (native_fragment, JniHandleOwnership.DoNotTransfer)!;
			var onfidoConfig = global::Java.Lang.Object.GetObject<Com.Onfido.Android.Sdk.Capture.OnfidoConfig> (native_onfidoConfig, JniHandleOwnership.DoNotTransfer)!;
			__this.StartActivityForResult (fragment, requestCode, onfidoConfig);
		}
#pragma warning restore 0169

		IntPtr id_startActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_;
		/// <summary>
		/// Only the first JNI type in the signature differs from the Activity overload. In C#, a
		/// bare null first argument is ambiguous between the two overloads and must be cast to pick
		/// one.
		/// </summary>
		public unsafe void StartActivityForResult (AndroidX.Fragment.App.Fragment? fragment, int requestCode, global::Com.Onfido.Android.Sdk.Capture.OnfidoConfig onfidoConfig)
		{
			if (id_startActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_ == IntPtr.Zero)
				id_startActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_ = JNIEnv.GetMethodID (class_ref, "startActivityForResult", "(Landroidx/fragment/app/Fragment;ILcom/onfido/android/sdk/capture/OnfidoConfig;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (fragment == null ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
			__args [1] = new JValue (requestCode);
			__args [2] = new JValue (onfidoConfig == null ? IntPtr.Zero : onfidoConfig.Handle);
			JNIEnv.CallVoidMethod (Handle, id_startActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_, __args);
		}

		/// <summary>
		/// Describes the Java interface type; java_class_ref reads its class handle, which Validate
		/// tests every incoming instance against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/onfido/android/sdk/capture/Onfido", typeof (IOnfidoInvoker));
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
		/// gives it the managed type recorded in _members.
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
