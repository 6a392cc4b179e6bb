/*
 * Managed implementation of the Java result-listener interface that turns its three callbacks into
 * .NET event-handler invocations. The constructor creates the matching Java peer object so Java
 * code can hold and call this instance. Each callback wraps its argument in the matching EventArgs
 * class and invokes the attached handler with the stored sender. __IsEmpty reports when no handler
 * is attached.
 */
using System;

namespace Com.Onfido.Android.Sdk.Capture {
	/// <summary>
	/// This Java class name must match the one passed to StartCreateInstance below, since that call
	/// instantiates this registered class.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("mono/com/onfido/android/sdk/capture/Onfido_OnfidoResultListenerImplementor")]
	internal sealed class IOnfidoOnfidoResultListenerImplementor : global::Java.Lang.Object, global::Com.Onfido.Android.Sdk.Capture.IOnfidoOnfidoResultListener {
		object sender;


		/// <summary>
		/// Creates the Java instance through its no-argument constructor ("()V") and takes
		/// ownership of the returned local reference, then finishes construction and records the
		/// sender that all three callbacks report.
		/// </summary>
		public IOnfidoOnfidoResultListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/onfido/android/sdk/capture/Onfido_OnfidoResultListenerImplementor", "()V"),
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<global::Com.Onfido.Android.Sdk.Capture.ErrorEventArgs> OnErrorHandler;

		public void OnError (global::Com.Onfido.Android.Sdk.Capture.Errors.OnfidoException exception)
		{
			// Copying the delegate to a local means a handler removed between the null check and
			// the call cannot cause a NullReferenceException; with no handler attached, the
			// exception is simply dropped.
			global::System.EventHandler<global::Com.Onfido.Android.Sdk.Capture.ErrorEventArgs> handler = this.OnErrorHandler;
			if (handler != null)
				handler (this.sender, new global::Com.Onfido.Android.Sdk.Capture.ErrorEventArgs (exception));
		}

		public global::System.EventHandler<global::Com.Onfido.Android.Sdk.Capture.UserCompletedEventArgs> UserCompletedHandler;

		public void UserCompleted (global::Com.Onfido.Android.Sdk.Capture.Upload.Captures captures)
		{
			global::System.EventHandler<global::Com.Onfido.Android.Sdk.Capture.UserCompletedEventArgs> handler = this.UserCompletedHandler;
			if (handler != null)
				handler (this.sender, new global::Com.Onfido.Android.Sdk.Capture.UserCompletedEventArgs (captures));
		}

		public global::System.EventHandler<global::Com.Onfido.Android.Sdk.Capture.UserExitedEventArgs> UserExitedHandler;

		public void UserExited (global::Com.Onfido.Android.Sdk.Capture.ExitCode exitCode)
		{
			global::System.EventHandler<global::Com.Onfido.Android.Sdk.Capture.UserExitedEventArgs> handler = this.UserExitedHandler;
			if (handler != null)
				handler (this.sender, new global::Com.Onfido.Android.Sdk.Capture.UserExitedEventArgs (exitCode));
		}

		/// <summary>
		/// True only when all three handler fields are null; removing the last delegate from a
		/// field sets it back to null, so a listener whose handlers were all removed counts as
		/// empty again.
		/// </summary>
		internal static bool __IsEmpty (IOnfidoOnfidoResultListenerImplementor value)
		{
			return value.OnErrorHandler == null && value.UserCompletedHandler == null && value.UserExitedHandler == null;
		}
	}
}
