/*
 * Binds three Java types from the messaging core package to .NET over JNI, so managed code can
 * call them and, for the interface and Integration, Java can call back into managed
 * implementations. The invoker wraps a Java object implementing the message-modifier interface:
 * each managed method looks up its JNI method ID once, packs the arguments into a stack array and
 * calls Java, while each static n_ method takes a call coming from Java, finds the managed peer
 * and forwards to it. InitializationStatus exposes the Java enum constants and its valueOf and
 * values statics, and Integration exposes one string getter. Each type keeps a static _members
 * table keyed by its JNI class name, and references returned from Java are wrapped with
 * TransferLocalRef so the wrapper takes them over.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core']/interface[@name='MessageModifierDelegate']"
	[Register("com/dortevik/messaging/core/MessageModifierDelegate", DoNotGenerateAcw = true)]
	internal class IMessageModifierDelegateInvoker : global::Java.Lang.Object, global::Com.Dortevik.Messaging.Core.IMessageModifierDelegate
	{
		/// <summary>
		/// Comes from the static peer-member table rather than from the per-instance class_ref,
		/// because Validate needs it before any instance exists.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, made in the constructor and
		/// released in Dispose; all three method-ID lookups go through it, so it must stay valid
		/// while any instance method can run.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer already registered for the handle, or a new wrapper; transfer
		/// says whether that wrapper takes over the passed reference.
		/// </summary>
		public static IMessageModifierDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.Core.IMessageModifierDelegate> (handle, transfer);
		}
		
		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose Java object does not implement
		/// the interface throws before the base class takes ownership of it; the message names the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
						string.Format (
							"Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle),
							"com.dortevik.messaging.core.MessageModifierDelegate"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Only a non-zero reference is deleted, and zeroing it afterwards keeps a second
			// Dispose call from deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The base constructor has already taken the handle by the time the body runs, so Handle
		/// here is the validated Java object.
		/// </summary>
		public IMessageModifierDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that lives only for the current JNI frame;
			// promoting it to a global reference lets later calls use it, and the local one is
			// deleted straight away to free its slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache shared by every instance, filled on the first request for the handler and
		/// then reused.
		/// </summary>
		static Delegate? cb_beforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on BeforeDisplay; it is asked for the
		/// callback when Java dispatches beforeDisplay to a managed implementation.
		/// </summary>
		static Delegate GetBeforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_Handler ()
		{
			if (cb_beforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ == null)
				cb_beforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_BeforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_);
			return cb_beforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_;
		}

		/// <summary>
		/// Arguments arrive as raw handles that Java still owns, hence DoNotTransfer; the managed
		/// result is turned into a new local reference, which becomes the value Java receives.
		/// </summary>
		static IntPtr n_BeforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dortevik.Messaging.Core.IMessageModifierDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IMessageModifierDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.IConversationDetails? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversationDetails> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			Com.Dortevik.Messaging.Core.Message? p1 = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.Core.Message> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.BeforeDisplay (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, zero until the first BeforeDisplay call.
		/// </summary>
		IntPtr id_beforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/interface[@name='MessageModifierDelegate']/method[@name='beforeDisplay' and count(parameter)=2 and parameter[1][@type='com.dortevik.messaging.core.ConversationDetails'] and parameter[2][@type='com.dortevik.messaging.core.Message']]"
		[Register ("beforeDisplay", "(Lcom/dortevik/messaging/core/ConversationDetails;Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;", "GetBeforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_Handler")]
		public unsafe global::Com.Dortevik.Messaging.Core.Message? BeforeDisplay (global::Com.Dortevik.Messaging.Core.IConversationDetails? p0, global::Com.Dortevik.Messaging.Core.Message? p1)
		{
			// The lookup runs once against this object's own class, so the ID matches the method
			// that class actually implements; later calls skip straight to building the arguments.
			if (id_beforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ == IntPtr.Zero)
				id_beforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ = JNIEnv.GetMethodID (class_ref, "beforeDisplay", "(Lcom/dortevik/messaging/core/ConversationDetails;Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;");
			// Two slots, in the order of the signature's parameters; a null parameter goes in as
			// IntPtr.Zero, which JNI reads as Java null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// CallObjectMethod returns a local reference that TransferLocalRef hands to the
			// wrapper, which releases it; a Java null result comes back as a null Message.
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_beforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		/// <summary>
		/// Same caching as the other callback fields, for beforeNotification.
		/// </summary>
		static Delegate? cb_beforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_;
#pragma warning disable 0169
		static Delegate GetBeforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_Handler ()
		{
			if (cb_beforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_ == null)
				cb_beforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_BeforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_);
			return cb_beforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_;
		}

		/// <summary>
		/// The first parameter is a Java string, so it is copied into a managed string instead of
		/// being wrapped as a peer.
		/// </summary>
		static IntPtr n_BeforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dortevik.Messaging.Core.IMessageModifierDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IMessageModifierDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			Com.Dortevik.Messaging.Core.Message? p1 = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.Core.Message> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.BeforeNotification (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for beforeNotification, zero until first use.
		/// </summary>
		IntPtr id_beforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/interface[@name='MessageModifierDelegate']/method[@name='beforeNotification' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.dortevik.messaging.core.Message']]"
		[Register ("beforeNotification", "(Ljava/lang/String;Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;", "GetBeforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_Handler")]
		public unsafe global::Com.Dortevik.Messaging.Core.Message? BeforeNotification (string? p0, global::Com.Dortevik.Messaging.Core.Message? p1)
		{
			// Looked up once against class_ref, as for the other two methods.
			if (id_beforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_ == IntPtr.Zero)
				id_beforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_ = JNIEnv.GetMethodID (class_ref, "beforeNotification", "(Ljava/lang/String;Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;");
			// The managed string has no Java handle of its own, so a new Java string local
			// reference is made for the call; it is deleted after the call returns because no
			// other code holds it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned Message reference is taken over by the wrapper, as in BeforeDisplay.
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_beforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		/// <summary>
		/// Same caching as the other callback fields, for beforeSend.
		/// </summary>
		static Delegate? cb_beforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in BeforeSend's Register attribute, requested when Java dispatches
		/// beforeSend to managed code.
		/// </summary>
		static Delegate GetBeforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_Handler ()
		{
			if (cb_beforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ == null)
				cb_beforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_BeforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_);
			return cb_beforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_;
		}

		/// <summary>
		/// Same path as the beforeDisplay callback: borrowed handles are wrapped without transfer,
		/// and the result becomes a new local reference for Java.
		/// </summary>
		static IntPtr n_BeforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dortevik.Messaging.Core.IMessageModifierDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IMessageModifierDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.IConversationDetails? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversationDetails> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			Com.Dortevik.Messaging.Core.Message? p1 = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.Core.Message> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.BeforeSend (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for beforeSend, zero until first use.
		/// </summary>
		IntPtr id_beforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/interface[@name='MessageModifierDelegate']/method[@name='beforeSend' and count(parameter)=2 and parameter[1][@type='com.dortevik.messaging.core.ConversationDetails'] and parameter[2][@type='com.dortevik.messaging.core.Message']]"
		[Register ("beforeSend", "(Lcom/dortevik/messaging/core/ConversationDetails;Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;", "GetBeforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_Handler")]
		public unsafe global::Com.Dortevik.Messaging.Core.Message? BeforeSend (global::Com.Dortevik.Messaging.Core.IConversationDetails? p0, global::Com.Dortevik.Messaging.Core.Message? p1)
		{
			// Looked up once against this object's class, then reused.
			if (id_beforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ == IntPtr.Zero)
				id_beforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_ = JNIEnv.GetMethodID (class_ref, "beforeSend", "(Lcom/dortevik/messaging/core/ConversationDetails;Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;");
			// Same argument packing as BeforeDisplay: conversation details first, message second,
			// null as IntPtr.Zero.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The result reference is taken over by the wrapper; a Java null gives a null Message.
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_beforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		/// <summary>
		/// Keyed by the Java interface name; supplies java_class_ref and JniPeerMembers for every
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/MessageModifierDelegate", typeof (IMessageModifierDelegateInvoker));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='InitializationStatus']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/InitializationStatus", DoNotGenerateAcw=true)]
	public sealed class InitializationStatus : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='InitializationStatus']/field[@name='ERROR']"
		[Register ("ERROR")]
		public static global::Com.Dortevik.Messaging.Core.InitializationStatus Error {
			get {
				// Reads the static enum field by its "name.signature" key and wraps the returned
				// reference; each read of the property goes through JNI again.
				var __ret = GetObject<global::Com.Dortevik.Messaging.Core.InitializationStatus>(_members.StaticFields.GetObjectValue ("ERROR.Lcom/dortevik/messaging/core/InitializationStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
				return __ret;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='InitializationStatus']/field[@name='INVALID_ID']"
		[Register ("INVALID_ID")]
		public static global::Com.Dortevik.Messaging.Core.InitializationStatus InvalidId {
			get {
				// Same read as Error, for the INVALID_ID constant.
				var __ret = GetObject<global::Com.Dortevik.Messaging.Core.InitializationStatus>(_members.StaticFields.GetObjectValue ("INVALID_ID.Lcom/dortevik/messaging/core/InitializationStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
				return __ret;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='InitializationStatus']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public static global::Com.Dortevik.Messaging.Core.InitializationStatus Success {
			get {
				// Same read as Error, for the SUCCESS constant.
				var __ret = GetObject<global::Com.Dortevik.Messaging.Core.InitializationStatus>(_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/dortevik/messaging/core/InitializationStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
				return __ret;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='InitializationStatus']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Dortevik.Messaging.Core.InitializationStatus Unknown {
			get {
				// Same read as Error, for the UNKNOWN constant.
				var __ret = GetObject<global::Com.Dortevik.Messaging.Core.InitializationStatus>(_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/dortevik/messaging/core/InitializationStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
				return __ret;
			}
		}

		/// <summary>
		/// Java class handle from the peer-member table, exposed inside the assembly for JNI calls
		/// that need the enum class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Internal, so instances only come from wrapping references that Java already returned,
		/// such as the constant getters and ValueOf.
		/// </summary>
		internal InitializationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='InitializationStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/InitializationStatus;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.InitializationStatus? ValueOf (string? p0)
		{
			// The name is turned into a Java string local reference, which the finally block
			// deletes whether or not the Java call throws, as Java's valueOf does for a name that
			// matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dortevik/messaging/core/InitializationStatus;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static call looked up by its "name.signature" key through the shared peer-member
				// table.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return GetObject<global::Com.Dortevik.Messaging.Core.InitializationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='InitializationStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dortevik/messaging/core/InitializationStatus;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.InitializationStatus[]? Values ()
		{
			// The values call takes no arguments, so null is passed in place of an argument array.
			const string __id = "values.()[Lcom/dortevik/messaging/core/InitializationStatus;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Java returns an array of enum references; GetArray builds a managed array of
				// wrappers from it and takes over the local array reference.
				return (Com.Dortevik.Messaging.Core.InitializationStatus[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dortevik.Messaging.Core.InitializationStatus));
			} finally {
			}
		}

		/// <summary>
		/// Keyed by the Java enum class name; every getter and static call above goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/InitializationStatus", typeof (InitializationStatus));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Integration']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/Integration", DoNotGenerateAcw=true)]
	public class Integration : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Java class handle for Integration, taken from the peer-member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used when wrapping an existing Java reference; transfer says whether the wrapper takes
		/// it over.
		/// </summary>
		protected Integration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Static cache for the getType callback, filled on the first request.
		/// </summary>
		static Delegate? cb_getType;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Type getter's Register attribute, requested when Java calls
		/// getType on a managed subclass.
		/// </summary>
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Forwards a Java getType call to the managed Type property and returns its value as a new
		/// Java string local reference.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Integration __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Integration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so a managed subclass can override it; that override is what n_GetType reaches
		/// when Java calls getType.
		/// </summary>
		public virtual unsafe string? Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Integration']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				try {
					// Virtual invocation dispatches to the most derived Java implementation of
					// getType on this object, and GetString copies the result and releases its
					// local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Keyed by the Java class name; the Type getter and class_ref both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/Integration", typeof (Integration));
	}
}
