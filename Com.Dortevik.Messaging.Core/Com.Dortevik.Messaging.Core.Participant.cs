/*
 * Gives managed code read-only access to a Java participant object: an id, a user id, a last-read
 * date and an unread count. Each property getter calls the matching Java getter through the shared
 * _members table on every access, with no caching. It then converts the result: strings through
 * JNIEnv.GetString, the date through GetObject, and the count directly as an int.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Participant']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/Participant", DoNotGenerateAcw=true)]
	public sealed partial class Participant : global::Java.Lang.Object {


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
		/// Only reached when an existing Java object is wrapped. No public constructor exists, so
		/// participants come from Java.
		/// </summary>
		internal Participant (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Resolves methods by name and JNI signature. The class path must match the Java class, or
		/// every getter below fails.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dortevik/messaging/core/Participant", typeof (Participant));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Participant']/method[@name='getId' and count(parameter)=0]"
		public unsafe string? Id {
			[Register ("getId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				// Makes a virtual JNI call, so the Java object's own implementation of getId runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Converts the Java string and releases its local reference. A null Java result
				// gives null.
				var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __rsval;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Participant']/method[@name='getLastRead' and count(parameter)=0]"
		public unsafe global::Java.Util.Date? LastRead {
			[Register ("getLastRead", "()Ljava/util/Date;", "")]
			get {
				const string __id = "getLastRead.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Returns a Java.Util.Date wrapper, not a DateTime. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Participant']/method[@name='getUnreadCount' and count(parameter)=0]"
		public unsafe int UnreadCount {
			[Register ("getUnreadCount", "()I", "")]
			get {
				const string __id = "getUnreadCount.()I";
				// The value comes back as a primitive int, so there is no reference to release.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Participant']/method[@name='getUserId' and count(parameter)=0]"
		public unsafe string? UserId {
			[Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __rsval;
			}
		}
	}
}
