/*
 * Wraps a Java enum with three constants, Error, Success and Unknown, as a sealed managed class
 * deriving Java.Lang.Enum. The constant properties, ValueOf and Values all go through one static
 * _members table keyed by name and JNI signature. Each wraps the returned local reference, which
 * the wrapper then owns. Instances exist only for references that Java hands back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='PaymentStatus']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/PaymentStatus", DoNotGenerateAcw=true)]
	public sealed partial class PaymentStatus : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='PaymentStatus']/field[@name='ERROR']"
		[Register ("ERROR")]
		public static global::Com.Dortevik.Messaging.Core.PaymentStatus Error {
			get {
				// Looked up through JNI afresh on each read. The GetObject call takes over and
				// releases the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.PaymentStatus> (_members.StaticFields.GetObjectValue ("ERROR.Lcom/dortevik/messaging/core/PaymentStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='PaymentStatus']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public static global::Com.Dortevik.Messaging.Core.PaymentStatus Success {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.PaymentStatus> (_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/dortevik/messaging/core/PaymentStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='PaymentStatus']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Dortevik.Messaging.Core.PaymentStatus Unknown {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.PaymentStatus> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/dortevik/messaging/core/PaymentStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java class held by _members, the same value that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Base-class hook naming the Java class behind this wrapper, taken from _members like
		/// ThresholdType below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing reference only. With no public constructor, only the three values that
		/// Java defines can be obtained.
		/// </summary>
		internal PaymentStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once at type initialization. The class path string must match the Java class, or
		/// all lookups in this file fail.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dortevik/messaging/core/PaymentStatus", typeof (PaymentStatus));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='PaymentStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/PaymentStatus;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.PaymentStatus ValueOf (string? p0)
		{
			// Java string for the name, freed in the finally block even if valueOf throws.
			var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				// The name must match a constant exactly: "SUCCESS" returns Success, while
				// "Success" makes Java's valueOf throw, which surfaces as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dortevik/messaging/core/PaymentStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.PaymentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='PaymentStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dortevik/messaging/core/PaymentStatus;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.PaymentStatus[] Values ()
		{
			global::Com.Dortevik.Messaging.Core.PaymentStatus[] __result;
			// Static values() takes no arguments, so null is passed. Java returns a new array on
			// each call.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dortevik/messaging/core/PaymentStatus;", null);
			// Turns the Java array into a managed array in declaration order and releases the Java
			// array's local reference.
			__result = (global::Com.Dortevik.Messaging.Core.PaymentStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dortevik.Messaging.Core.PaymentStatus));
			return __result;
		}
	}
}
