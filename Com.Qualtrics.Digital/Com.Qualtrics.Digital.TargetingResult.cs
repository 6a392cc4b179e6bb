/*
 * Wraps a Java TargetingResult object so managed code can read its error, survey URL and status,
 * ask whether it passed, and record a click or an impression. Each managed member forwards to the
 * Java method named in its Register attribute through the shared _members table. Each also has a
 * static n_ method that lets Java call back into a managed override. Each n_ method is reached
 * through a lazily cached delegate returned by the matching Get...Handler method.
 */
using System;
using Android.Runtime;

namespace Com.Qualtrics.Digital
{
	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java-side wrapper class, because this type
	/// only mirrors a Java class that already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/qualtrics/digital/TargetingResult", DoNotGenerateAcw=true)]
	public class TargetingResult : global::Java.Lang.Object
	{

		/// <summary>
		/// Exposes the JNI class handle held by _members, so other code in the assembly can refer
		/// to the Java class directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the member table for this class, which it uses to look
		/// up and invoke Java methods.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two report the Java class handle and the managed type this wrapper corresponds to,
		/// both taken from the same _members entry.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; transfer says whether this wrapper takes
		/// over the JNI reference or leaves it with the caller.
		/// </summary>
		protected TargetingResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built on the first call to GetGetErrorHandler and reused after that; the other cb_
		/// fields follow the same pattern for their own members.
		/// </summary>
		static Delegate? cb_getError;
#pragma warning disable 0169
		static Delegate GetGetErrorHandler ()
		{
			if (cb_getError == null)
				cb_getError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetError);
			return cb_getError;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides Error. DoNotTransfer finds the managed
		/// peer without taking the caller's reference, and the result goes back as a new local JNI
		/// reference.
		/// </summary>
		static IntPtr n_GetError (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualtrics.Digital.TargetingResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.TargetingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Error);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Exception Error {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='TargetingResult']/method[@name='getError' and count(parameter)=0]"
			[Register ("getError", "()Ljava/lang/Exception;", "GetGetErrorHandler")]
			get {
				try {
					// The key has the form name.signature, for example
					// getError.()Ljava/lang/Exception;, and it must match the Java method exactly
					// or the lookup fails at call time. No arguments are passed (null), so the
					// finally block has nothing to free.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getError.()Ljava/lang/Exception;", this, null);
					// TransferLocalRef lets the wrapper take over the local reference returned by
					// the call. The ! only silences the nullable warning and does not check the
					// value.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate? cb_getSurveyUrl;
#pragma warning disable 0169
		static Delegate GetGetSurveyUrlHandler ()
		{
			if (cb_getSurveyUrl == null)
				cb_getSurveyUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSurveyUrl);
			return cb_getSurveyUrl;
		}

		static IntPtr n_GetSurveyUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualtrics.Digital.TargetingResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.TargetingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed string into a new Java string reference for the Java caller.
			return JNIEnv.NewString (__this.SurveyUrl);
		}
#pragma warning restore 0169

		public virtual unsafe string? SurveyUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='TargetingResult']/method[@name='getSurveyUrl' and count(parameter)=0]"
			[Register ("getSurveyUrl", "()Ljava/lang/String;", "GetGetSurveyUrlHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSurveyUrl.()Ljava/lang/String;", this, null);
					// Converts the returned Java string to a managed string and releases the local
					// reference; a null Java string yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getTargetingResultStatus;
#pragma warning disable 0169
		static Delegate GetGetTargetingResultStatusHandler ()
		{
			if (cb_getTargetingResultStatus == null)
				cb_getTargetingResultStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetingResultStatus);
			return cb_getTargetingResultStatus;
		}

		static IntPtr n_GetTargetingResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualtrics.Digital.TargetingResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.TargetingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TargetingResultStatus);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Qualtrics.Digital.TargetingResultStatus TargetingResultStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='TargetingResult']/method[@name='getTargetingResultStatus' and count(parameter)=0]"
			[Register ("getTargetingResultStatus", "()Lcom/qualtrics/digital/TargetingResultStatus;", "GetGetTargetingResultStatusHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTargetingResultStatus.()Lcom/qualtrics/digital/TargetingResultStatus;", this, null);
					// Returns the status wrapper over the Java object, taking ownership of the
					// local reference as Error does.
					return global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.TargetingResultStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate? cb_passed;
#pragma warning disable 0169
		static Delegate GetPassedHandler ()
		{
			if (cb_passed == null)
				cb_passed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Passed);
			return cb_passed;
		}

		static bool n_Passed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualtrics.Digital.TargetingResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.TargetingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Passed ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='TargetingResult']/method[@name='passed' and count(parameter)=0]"
		[Register ("passed", "()Z", "GetPassedHandler")]
		public virtual unsafe bool Passed ()
		{
			try {
				// The signature ()Z means the Java method takes no arguments and returns a
				// boolean, so the boolean-returning invoke variant is used.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("passed.()Z", this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_recordClick;
#pragma warning disable 0169
		static Delegate GetRecordClickHandler ()
		{
			if (cb_recordClick == null)
				cb_recordClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RecordClick);
			return cb_recordClick;
		}

		/// <summary>
		/// Runs when Java calls recordClick on an object whose managed subclass overrides
		/// RecordClick; it forwards the call to that override.
		/// </summary>
		static void n_RecordClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualtrics.Digital.TargetingResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.TargetingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RecordClick ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='TargetingResult']/method[@name='recordClick' and count(parameter)=0]"
		[Register ("recordClick", "()V", "GetRecordClickHandler")]
		public virtual unsafe void RecordClick ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("recordClick.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_recordImpression;
#pragma warning disable 0169
		static Delegate GetRecordImpressionHandler ()
		{
			if (cb_recordImpression == null)
				cb_recordImpression = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RecordImpression);
			return cb_recordImpression;
		}

		static void n_RecordImpression (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualtrics.Digital.TargetingResult __this = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.TargetingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RecordImpression ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='TargetingResult']/method[@name='recordImpression' and count(parameter)=0]"
		[Register ("recordImpression", "()V", "GetRecordImpressionHandler")]
		public virtual unsafe void RecordImpression ()
		{
			try {
				// This is a void Java call with no arguments, so nothing comes back to convert or
				// release.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("recordImpression.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the JNI class name and managed type that every call above uses for lookups. Its
		/// initializer is the only static initializer in the class, and the cb_ fields start as
		/// null, so declaring it last does not affect its use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/qualtrics/digital/TargetingResult", typeof (TargetingResult));
	}
}
