/*
 * Exposes a Java enum with four constants to managed code as a sealed class deriving
 * Java.Lang.Enum. The constant properties, ValueOf and Values share one static _members table,
 * which finds Java fields and methods by a key made of the name plus the JNI signature. Each wraps
 * what Java returns with GetObject or GetArray, and these take over the returned local reference.
 * Instances are never built in managed code; they only appear when a Java reference is wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='MessageUploadStatus']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/MessageUploadStatus", DoNotGenerateAcw=true)]
	public sealed partial class MessageUploadStatus : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='MessageUploadStatus']/field[@name='FAILED']"
		[Register ("FAILED")]
		public static global::Com.Dortevik.Messaging.Core.MessageUploadStatus Failed {
			// Reads the static field through JNI on every access, with no caching. The key must
			// match the Java field name and type descriptor exactly, or the lookup fails at run
			// time.
			get {
				// GetObject takes over the local reference from GetObjectValue and releases it, so
				// nothing here deletes it.
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageUploadStatus> (_members.StaticFields.GetObjectValue ("FAILED.Lcom/dortevik/messaging/core/MessageUploadStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='MessageUploadStatus']/field[@name='NOT_USER_MESSAGE']"
		[Register ("NOT_USER_MESSAGE")]
		public static global::Com.Dortevik.Messaging.Core.MessageUploadStatus NotUserMessage {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageUploadStatus> (_members.StaticFields.GetObjectValue ("NOT_USER_MESSAGE.Lcom/dortevik/messaging/core/MessageUploadStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='MessageUploadStatus']/field[@name='SENT']"
		[Register ("SENT")]
		public static global::Com.Dortevik.Messaging.Core.MessageUploadStatus Sent {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageUploadStatus> (_members.StaticFields.GetObjectValue ("SENT.Lcom/dortevik/messaging/core/MessageUploadStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='MessageUploadStatus']/field[@name='UNSENT']"
		[Register ("UNSENT")]
		public static global::Com.Dortevik.Messaging.Core.MessageUploadStatus Unsent {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageUploadStatus> (_members.StaticFields.GetObjectValue ("UNSENT.Lcom/dortevik/messaging/core/MessageUploadStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds. Both come from _members, as class_ref does.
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
		/// Wraps an existing Java reference. With no public constructor, a caller cannot make a
		/// value that Java does not define.
		/// </summary>
		internal MessageUploadStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once at type initialization. The class path must match the Java class, since
		/// every lookup in this class goes through this table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dortevik/messaging/core/MessageUploadStatus", typeof (MessageUploadStatus));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='MessageUploadStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/MessageUploadStatus;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.MessageUploadStatus ValueOf (string? p0)
		{
			// Makes a Java string for the name. It is freed in the finally block because the call
			// below may throw.
			var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				// Java's valueOf matches the constant name exactly: "SENT" returns Sent, while
				// "sent" makes Java throw, which surfaces as a managed exception before GetObject
				// runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dortevik/messaging/core/MessageUploadStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageUploadStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='MessageUploadStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dortevik/messaging/core/MessageUploadStatus;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.MessageUploadStatus[] Values ()
		{
			global::Com.Dortevik.Messaging.Core.MessageUploadStatus[] __result;
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dortevik/messaging/core/MessageUploadStatus;", null);
			// GetArray copies the Java array into a new managed array of wrappers in declaration
			// order and releases the array's local reference.
			__result = (global::Com.Dortevik.Messaging.Core.MessageUploadStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dortevik.Messaging.Core.MessageUploadStatus));
			return __result;
		}
	}
}
