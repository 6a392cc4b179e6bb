/*
 * Three event-argument classes, each carrying the one value that a result-listener callback
 * received: an error, the completed captures, or an exit code. Each value is set once in the
 * constructor and read back through a getter-only property, so every handler of one event sees the
 * same reference and none can replace it. A null argument is not rejected; it is stored and
 * returned as it is.
 */
using System;

namespace Com.Onfido.Android.Sdk.Capture {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.onfido.android.sdk.capture']/interface[@name='Onfido.OnfidoResultListener']"
	public class ErrorEventArgs : global::System.EventArgs {
		/// <summary>
		/// Holds whatever the constructor received, so Exception can be null when the argument was
		/// null.
		/// </summary>
		private global::Com.Onfido.Android.Sdk.Capture.Errors.OnfidoException exception;

		public ErrorEventArgs (global::Com.Onfido.Android.Sdk.Capture.Errors.OnfidoException exception) {
			this.exception = exception;
		}

		public global::Com.Onfido.Android.Sdk.Capture.Errors.OnfidoException Exception {
			get {
				return this.exception;			}
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.onfido.android.sdk.capture']/interface[@name='Onfido.OnfidoResultListener']"
	public class UserCompletedEventArgs : global::System.EventArgs {
		/// <summary>
		/// Same single-value pattern as ErrorEventArgs, holding the Captures reference passed to
		/// the completion callback.
		/// </summary>
		private global::Com.Onfido.Android.Sdk.Capture.Upload.Captures captures;

		public UserCompletedEventArgs (global::Com.Onfido.Android.Sdk.Capture.Upload.Captures captures) {
			this.captures = captures;
		}

		public global::Com.Onfido.Android.Sdk.Capture.Upload.Captures Captures {
			get {
				return this.captures;			}
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.onfido.android.sdk.capture']/interface[@name='Onfido.OnfidoResultListener']"
	public class UserExitedEventArgs : global::System.EventArgs {
		/// <summary>
		/// Same single-value pattern, holding the ExitCode reference passed to the exit callback.
		/// </summary>
		private global::Com.Onfido.Android.Sdk.Capture.ExitCode exitCode;

		public UserExitedEventArgs (global::Com.Onfido.Android.Sdk.Capture.ExitCode exitCode) {
			this.exitCode = exitCode;
		}

		public global::Com.Onfido.Android.Sdk.Capture.ExitCode ExitCode {
			get {
				return this.exitCode;			}
		}
	}
}
