/*
 * Declares the managed view of a Java capture-SDK class. A caller starts the capture activity from
 * an Activity or an AndroidX Fragment with a request code. It later passes the returned result
 * code and Intent back, together with a result listener. Each member's Register attribute ties it
 * to a Java method name and a JNI signature, and names the IOnfidoInvoker handler that relays
 * calls between the two runtimes.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture
{
	/// <summary>
	/// The empty signature marks this as a type registration, and the third argument names
	/// IOnfidoInvoker as the wrapper used for existing Java instances.
	/// </summary>
	[Register ("com/onfido/android/sdk/capture/Onfido", "", "Com.Onfido.Android.Sdk.Capture.IOnfidoInvoker")]
	public interface IOnfido : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("handleActivityResult", "(ILandroid/content/Intent;Lcom/onfido/android/sdk/capture/Onfido$OnfidoResultListener;)V", "GetHandleActivityResult_ILandroid_content_Intent_Lcom_onfido_android_sdk_capture_Onfido_OnfidoResultListener_Handler:Com.Onfido.Android.Sdk.Capture.IOnfidoInvoker, Bellalin.Mobile.Components.Bindings.OnfidoCaptureSdk.Droid")]
		void HandleActivityResult (int resultCode, Intent intent, IOnfidoOnfidoResultListener callback);

		[Register ("startActivityForResult", "(Landroid/app/Activity;ILcom/onfido/android/sdk/capture/OnfidoConfig;)V", "GetStartActivityForResult_Landroid_app_Activity_ILcom_onfido_android_sdk_capture_OnfidoConfig_Handler:Com.Onfido.Android.Sdk.Capture.IOnfidoInvoker, Bellalin.Mobile.Components.Bindings.OnfidoCaptureSdk.Droid")]
		void StartActivityForResult (Activity activity, int requestCode, OnfidoConfig onfidoConfig);

		/// <summary>
		/// In the JNI signature only the first parameter type differs from the Activity overload,
		/// and that difference is what selects this Java method.
		/// </summary>
		[Register ("startActivityForResult", "(Landroidx/fragment/app/Fragment;ILcom/onfido/android/sdk/capture/OnfidoConfig;)V", "GetStartActivityForResult_Landroidx_fragment_app_Fragment_ILcom_onfido_android_sdk_capture_OnfidoConfig_Handler:Com.Onfido.Android.Sdk.Capture.IOnfidoInvoker, Bellalin.Mobile.Components.Bindings.OnfidoCaptureSdk.Droid")]
		void StartActivityForResult (AndroidX.Fragment.App.Fragment fragment, int requestCode, OnfidoConfig onfidoConfig);
	}
}
