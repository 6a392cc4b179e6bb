/*
 * Exposes a Java conversation event object to managed code through read-only properties. Each
 * getter looks up a Java instance method by name and signature in the shared static member table
 * and calls it on the wrapped Java object. It then converts the returned local reference into a
 * .NET string or a managed peer, taking ownership of that reference so it is released after
 * conversion. Nothing is cached, so every property read crosses into Java again. Instances come
 * only from an existing Java reference, since the one constructor is internal and takes a handle.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core {

	/// <summary>
	/// <para>Class defining a conversation event. Is sent and delegated to indicate changes to the state of a conversation. For example, an event would be sent if a participant is added to the conversation, or removed from it.</para>
	/// </summary>
	/// <java-name>
	/// com/dortevik/messaging/core/ConversationEvent
	/// </java-name>
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/ConversationEvent", DoNotGenerateAcw=true)]
	public sealed class ConversationEvent : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Handle of the Java class reference held by the member table. It hides the inherited
		/// class_ref so code in this assembly gets this specific Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static per-type table that binds the Java class name to this managed type. It caches the
		/// method IDs looked up by the name-and-signature keys that every getter below passes to
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/ConversationEvent", typeof (ConversationEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle and managed type reported to the runtime, which uses them to describe
		/// this peer when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when Java hands over an existing ConversationEvent. Transfer decides whether the
		/// new wrapper owns the incoming reference.
		/// </summary>
		internal ConversationEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string AvatarUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEvent']/method[@name='getAvatarUrl' and count(parameter)=0]"
			[Register ("getAvatarUrl", "()Ljava/lang/String;", "")]
			get {
				// Key is the method name plus its JNI signature: no parameters, returning
				// java.lang.String. The signature must match the Java method for the lookup to
				// resolve.
				const string __id = "getAvatarUrl.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef lets the conversion take and release the local reference
					// Java returned, so repeated reads do not pile up local references.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		public unsafe string ConversationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEvent']/method[@name='getConversationId' and count(parameter)=0]"
			[Register ("getConversationId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getConversationId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Unlike the string getters, the result is wrapped as a Java.Util.Date peer rather than
		/// converted to a .NET value, and the property type allows null.
		/// </summary>
		public unsafe global::Java.Util.Date? LastRead {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEvent']/method[@name='getLastRead' and count(parameter)=0]"
			[Register ("getLastRead", "()Ljava/util/Date;", "")]
			get {
				const string __id = "getLastRead.()Ljava/util/Date;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEvent']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		public unsafe string Role {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEvent']/method[@name='getRole' and count(parameter)=0]"
			[Register ("getRole", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRole.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the Java enum constant as its managed ConversationEventType peer, resolved from
		/// the returned reference.
		/// </summary>
		public unsafe global::Com.Dortevik.Messaging.Core.ConversationEventType? Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEvent']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/dortevik/messaging/core/ConversationEventType;", "")]
			get {
				const string __id = "getType.()Lcom/dortevik/messaging/core/ConversationEventType;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string UserId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEvent']/method[@name='getUserId' and count(parameter)=0]"
			[Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

	}
}
#pragma warning restore 1591
