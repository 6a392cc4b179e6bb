/*
 * Represents the Java enum of conversation event kinds in managed code. The seven static
 * properties each read the matching Java static field on every access and return a managed peer
 * for that constant; no managed value is stored here. Value reads the string a constant carries.
 * FindByValue and ValueOf pass a string into Java static lookups, and Values returns all constants
 * as a managed array. All of these go through one static member table keyed to the Java class
 * name, which caches the field and method IDs used.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core {

	/// <summary>
	/// <para>Defines the types of Conversation Events.</para>
	/// </summary>
	/// <java-name>
	/// com/dortevik/messaging/core/ConversationEventType
	/// </java-name>
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/ConversationEventType", DoNotGenerateAcw=true)]
	public sealed class ConversationEventType : global::Java.Lang.Enum, global::Com.Dortevik.Messaging.Core.Utils.IL {

		/// <summary>
		/// The field key is the constant name plus its type signature. The Register attribute ties
		/// the property to the same Java field name.
		/// </summary>
		[global::Android.Runtime.Register ("CONVERSATION_ADDED")]
		public static global::Com.Dortevik.Messaging.Core.ConversationEventType? ConversationAdded {
			get {
				const string __id = "CONVERSATION_ADDED.Lcom/dortevik/messaging/core/ConversationEventType;";

				// This is a static field read with no instance involved, so it works before any
				// ConversationEventType has been wrapped.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the returned local reference to the peer lookup, which
				// releases it once the managed wrapper is resolved.
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CONVERSATION_READ")]
		public static global::Com.Dortevik.Messaging.Core.ConversationEventType? ConversationRead {
			get {
				const string __id = "CONVERSATION_READ.Lcom/dortevik/messaging/core/ConversationEventType;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CONVERSATION_REMOVED")]
		public static global::Com.Dortevik.Messaging.Core.ConversationEventType? ConversationRemoved {
			get {
				const string __id = "CONVERSATION_REMOVED.Lcom/dortevik/messaging/core/ConversationEventType;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PARTICIPANT_ADDED")]
		public static global::Com.Dortevik.Messaging.Core.ConversationEventType? ParticipantAdded {
			get {
				const string __id = "PARTICIPANT_ADDED.Lcom/dortevik/messaging/core/ConversationEventType;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PARTICIPANT_REMOVED")]
		public static global::Com.Dortevik.Messaging.Core.ConversationEventType? ParticipantRemoved {
			get {
				const string __id = "PARTICIPANT_REMOVED.Lcom/dortevik/messaging/core/ConversationEventType;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TYPING_START")]
		public static global::Com.Dortevik.Messaging.Core.ConversationEventType? TypingStart {
			get {
				const string __id = "TYPING_START.Lcom/dortevik/messaging/core/ConversationEventType;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TYPING_STOP")]
		public static global::Com.Dortevik.Messaging.Core.ConversationEventType? TypingStop {
			get {
				const string __id = "TYPING_STOP.Lcom/dortevik/messaging/core/ConversationEventType;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java class handle from the member table, hiding the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static table binding the Java class name to this type. Every field, method and property
		/// in this class resolves its IDs through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/ConversationEventType", typeof (ConversationEventType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle and managed type the runtime uses to describe this peer when dispatching
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java constant. Being internal, it gives callers outside this assembly
		/// no way to create instances.
		/// </summary>
		internal ConversationEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEventType']/method[@name='getValue' and count(parameter)=0]"
		public unsafe string Value {
			// Calls the Java getValue method on this constant and converts the returned Java
			// string to a .NET string.
			[Register ("getValue", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getValue.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEventType']/method[@name='findByValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("findByValue", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/ConversationEventType;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.ConversationEventType? FindByValue (string? p0)
		{
			// Static call with one String argument. The managed result is declared nullable,
			// unlike ValueOf below.
			const string __id = "findByValue.(Ljava/lang/String;)Lcom/dortevik/messaging/core/ConversationEventType;";
			// Creates a Java string local reference from p0. It is freed in the finally block, so
			// it is released even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot argument array on the stack carries the string handle into the JNI
				// call without a heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEventType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/ConversationEventType;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.ConversationEventType ValueOf (string? p0)
		{
			// Same argument handling as FindByValue, but this calls the enum's standard valueOf,
			// which matches a constant by its declared name. ValueOf("TYPING_START") yields the
			// same Java constant as TypingStart, and an unknown name makes Java throw
			// IllegalArgumentException.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dortevik/messaging/core/ConversationEventType;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationEventType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dortevik/messaging/core/ConversationEventType;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.ConversationEventType[] Values ()
		{
			// Calls the enum's implicit values method, which returns a fresh Java array of all
			// constants in declaration order. GetArray copies it into a managed array and releases
			// the local reference.
			const string __id = "values.()[Lcom/dortevik/messaging/core/ConversationEventType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Dortevik.Messaging.Core.ConversationEventType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dortevik.Messaging.Core.ConversationEventType));
			} finally {
			}
		}

	}
}
#pragma warning restore 1591
