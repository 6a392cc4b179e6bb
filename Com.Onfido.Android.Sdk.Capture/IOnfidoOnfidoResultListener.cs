/*
 * Declares the managed callback for the Java listener that receives the capture flow's outcome: an
 * error as an OnfidoException, completion with the Captures, or an exit with an ExitCode. Managed
 * code implements it and passes it to IOnfido.HandleActivityResult. The Register attributes map
 * each method to its Java name and JNI signature, and IOnfidoOnfidoResultListenerInvoker handles
 * calls that cross between the runtimes.
 */
using System;
using Android.Runtime;
using Com.Onfido.Android.Sdk.Capture.Errors;
using Com.Onfido.Android.Sdk.Capture.Upload;
using Java.Interop;

namespace Com.Onfido.Android.Sdk.Capture
{
	/// <summary>
	/// The $ in the Java name marks a type nested inside the Onfido class.
	/// </summary>
	[Register ("com/onfido/android/sdk/capture/Onfido$OnfidoResultListener", "", "Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListenerInvoker")]
	public interface IOnfidoOnfidoResultListener : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("onError", "(Lcom/onfido/android/sdk/capture/errors/OnfidoException;)V", "GetOnError_Lcom_onfido_android_sdk_capture_errors_OnfidoException_Handler:Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListenerInvoker, Bellalin.Mobile.Components.Bindings.OnfidoCaptureSdk.Droid")]
		void OnError (OnfidoException exception);

		[Register ("userCompleted", "(Lcom/onfido/android/sdk/capture/upload/Captures;)V", "GetUserCompleted_Lcom_onfido_android_sdk_capture_upload_Captures_Handler:Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListenerInvoker, Bellalin.Mobile.Components.Bindings.OnfidoCaptureSdk.Droid")]
		void UserCompleted (Captures captures);

		[Register ("userExited", "(Lcom/onfido/android/sdk/capture/ExitCode;)V", "GetUserExited_Lcom_onfido_android_sdk_capture_ExitCode_Handler:Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListenerInvoker, Bellalin.Mobile.Components.Bindings.OnfidoCaptureSdk.Droid")]
		void UserExited (ExitCode exitCode);
	}
}
