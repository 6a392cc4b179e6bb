/*
 * Lets managed code call a Java object that implements the conversation interface, and lets Java
 * call back into managed implementations of that interface. Managed calls go through the public
 * members: each looks up a JNI method ID on first use against the object's runtime class, packs
 * any arguments into a stack-allocated JValue array, and invokes the Java method on this
 * instance's handle. Java calls come in through the static n_ callbacks, which turn raw handles
 * back into managed objects and forward to the IConversation implementation. The constructor
 * validates the handle and pins the object's class with a global reference before any member runs,
 * and Dispose releases it.
 */
using System;
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core {
	/// <summary>
	/// Ties this managed type to the Java interface named in the attribute. DoNotGenerateAcw=true
	/// means no Java-side callable wrapper class is emitted for it, because it only wraps Java
	/// instances that already exist. The same Java name appears in _members and in Validate's error
	/// text, so all three must change together.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/dortevik/messaging/core/Conversation", DoNotGenerateAcw=true)]
	internal class IConversationInvoker : global::Java.Lang.Object, global::Com.Dortevik.Messaging.Core.IConversation {
		/// <summary>
		/// Per-type JNI lookup data keyed by the Java interface name, shared by every instance.
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it, so it is built once
		/// when the type is first used and is never released here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dortevik/messaging/core/Conversation", typeof (IConversationInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped instance, which may be a
		/// class that implements the interface rather than the interface itself. The constructor
		/// sets it and Dispose deletes it. Every method ID below is looked up against this class.
		/// The new modifier hides an inherited member with the same name, so base code and this
		/// type keep separate values.
		/// </summary>
		new global::System.IntPtr class_ref;

		/// <summary>
		/// Handle of the interface's own class. Only Validate uses it, for the instance-of test.
		/// The reference belongs to _members, so it is never deleted here and it stays valid after
		/// Dispose.
		/// </summary>
		static  IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared lookup data to the Java.Lang.Object base. The two attributes keep this
		/// plumbing out of debugger views and editor completion lists.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base type the per-instance class reference rather than the interface class.
		/// After Dispose this returns IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in _members, which is IConversationInvoker
		/// itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps a raw JNI handle to the managed IConversation for it. transfer decides whether the
		/// caller's reference is taken over (TransferLocalRef) or left with the caller
		/// (DoNotTransfer).
		/// </summary>
		public static global::Com.Dortevik.Messaging.Core.IConversation? GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (handle, transfer);
		}

		/// <summary>
		/// This runs before the base constructor because it is evaluated in the base argument list.
		/// A handle whose object does not implement the interface is therefore rejected with
		/// InvalidCastException before any wrapper state exists. The message names the object's
		/// actual Java class next to the expected interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortevik.messaging.core.Conversation"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes it before the base releases the instance
		/// handle. Zeroing it means a repeated Dispose finds IntPtr.Zero and skips a second delete
		/// of the same reference.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validates the handle and lets the base constructor store it under the given ownership
		/// rule, then records the object's class so later method lookups have a class to search.
		/// </summary>
		public IConversationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (
			Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid until the current JNI
			// frame ends. It is promoted to a global reference that lives as long as this wrapper,
			// and the local one is deleted straight away so local-reference slots are not used up.
			IntPtr value = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (value);
			JNIEnv.DeleteLocalRef (value);
		}

		/// <summary>
		/// Delegate that Java invokes for isBrandMessengerShown when a managed class implements the
		/// interface. It is static, so one delegate serves all instances, and the static field
		/// keeps it reachable while Java may still call it.
		/// </summary>
		static Delegate? cb_isBrandMessengerShown;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the cached one after that. The
		/// marshal type name encodes the native shape: PP is the JNI environment plus the receiver,
		/// and the letter after the second underscore is the return kind. Here Z is a JNI boolean,
		/// matching n_IsBrandMessengerShown.
		/// </summary>
		static Delegate GetIsBrandMessengerShownHandler ()
		{
			if (cb_isBrandMessengerShown == null)
				cb_isBrandMessengerShown = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsBrandMessengerShown));
			return cb_isBrandMessengerShown;
		}

		/// <summary>
		/// Java-side entry point. It resolves native__this to the managed implementation without
		/// taking over Java's reference, then hands back the property value as the JNI boolean
		/// result.
		/// </summary>
		static  bool n_IsBrandMessengerShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsBrandMessengerShown;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache for isBrandMessengerShown. IntPtr.Zero means it has not
		/// been looked up yet.
		/// </summary>
		IntPtr id_isBrandMessengerShown;
		/// <summary>
		/// Looks up the Java method once using the descriptor ()Z, which means no arguments and a
		/// boolean result. It then calls the method on this object's handle on every read, so the
		/// value itself is never cached.
		/// </summary>
		public unsafe bool IsBrandMessengerShown {
			get {
				if (id_isBrandMessengerShown == IntPtr.Zero)
					id_isBrandMessengerShown = JNIEnv.GetMethodID (class_ref, "isBrandMessengerShown", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isBrandMessengerShown);
			}
		}

		/// <summary>
		/// Delegate for addMessage. Its marshal shape PPL_V means environment and receiver, one
		/// object reference in, and a void return.
		/// </summary>
		static Delegate? cb_addMessage_Lcom_dortevik_messaging_core_Message_;
#pragma warning disable 0169
		static Delegate GetAddMessage_Lcom_dortevik_messaging_core_Message_Handler ()
		{
			if (cb_addMessage_Lcom_dortevik_messaging_core_Message_ == null)
				cb_addMessage_Lcom_dortevik_messaging_core_Message_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddMessage_Lcom_dortevik_messaging_core_Message_));
			return cb_addMessage_Lcom_dortevik_messaging_core_Message_;
		}

		/// <summary>
		/// Both handles belong to the Java caller, so DoNotTransfer is used for the receiver and
		/// for the message. The managed wrapper for the message is fetched or created and passed to
		/// the implementation's AddMessage.
		/// </summary>
		static  void n_AddMessage_Lcom_dortevik_messaging_core_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Message p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for addMessage, filled by the first AddMessage call on this wrapper.
		/// </summary>
		IntPtr id_addMessage_Lcom_dortevik_messaging_core_Message_;
		/// <summary>
		/// Calls Java addMessage with the descriptor (L…Message;)V, one Message reference and no
		/// result. A null p0 goes across as a null reference. Otherwise the wrapper's own handle is
		/// borrowed, so nothing is deleted after the call.
		/// </summary>
		public unsafe void AddMessage (global::Com.Dortevik.Messaging.Core.Message p0)
		{
			if (id_addMessage_Lcom_dortevik_messaging_core_Message_ == IntPtr.Zero)
				id_addMessage_Lcom_dortevik_messaging_core_Message_ = JNIEnv.GetMethodID (class_ref, "addMessage", "(Lcom/dortevik/messaging/core/Message;)V");
			// One JValue slot per Java parameter, in descriptor order. stackalloc places the array
			// in this stack frame, so it needs no freeing but is only valid for the duration of
			// this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addMessage_Lcom_dortevik_messaging_core_Message_, __args);
		}

		/// <summary>
		/// Delegate for brandMessengerHidden. It uses the no-argument void shape PP_V, the same
		/// shape as brandMessengerShown, loadCardSummary, markAllAsRead, startTyping and
		/// stopTyping.
		/// </summary>
		static Delegate? cb_brandMessengerHidden;
#pragma warning disable 0169
		static Delegate GetBrandMessengerHiddenHandler ()
		{
			if (cb_brandMessengerHidden == null)
				cb_brandMessengerHidden = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_BrandMessengerHidden));
			return cb_brandMessengerHidden;
		}

		/// <summary>
		/// Forwards a Java call with no arguments to the managed BrandMessengerHidden. Only the
		/// receiver handle needs resolving.
		/// </summary>
		static  void n_BrandMessengerHidden (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BrandMessengerHidden ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for brandMessengerHidden.
		/// </summary>
		IntPtr id_brandMessengerHidden;
		/// <summary>
		/// No arguments, so the call passes no JValue array. The descriptor ()V is looked up once
		/// and the method is invoked on this instance.
		/// </summary>
		public unsafe void BrandMessengerHidden ()
		{
			if (id_brandMessengerHidden == IntPtr.Zero)
				id_brandMessengerHidden = JNIEnv.GetMethodID (class_ref, "brandMessengerHidden", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_brandMessengerHidden);
		}

		/// <summary>
		/// Delegate for brandMessengerShown. It has the same PP_V shape as brandMessengerHidden.
		/// </summary>
		static Delegate? cb_brandMessengerShown;
#pragma warning disable 0169
		static Delegate GetBrandMessengerShownHandler ()
		{
			if (cb_brandMessengerShown == null)
				cb_brandMessengerShown = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_BrandMessengerShown));
			return cb_brandMessengerShown;
		}

		/// <summary>
		/// Resolves the receiver without taking over its reference and calls the managed
		/// BrandMessengerShown.
		/// </summary>
		static  void n_BrandMessengerShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BrandMessengerShown ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for brandMessengerShown.
		/// </summary>
		IntPtr id_brandMessengerShown;
		/// <summary>
		/// The lookup uses class_ref, so the ID comes from the object's concrete class. The cached
		/// ID is then reused for every later call on this wrapper.
		/// </summary>
		public unsafe void BrandMessengerShown ()
		{
			if (id_brandMessengerShown == IntPtr.Zero)
				id_brandMessengerShown = JNIEnv.GetMethodID (class_ref, "brandMessengerShown", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_brandMessengerShown);
		}

		/// <summary>
		/// Delegate for loadCardSummary, with the no-argument, void-return shape.
		/// </summary>
		static Delegate? cb_loadCardSummary;
#pragma warning disable 0169
		static Delegate GetLoadCardSummaryHandler ()
		{
			if (cb_loadCardSummary == null)
				cb_loadCardSummary = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_LoadCardSummary));
			return cb_loadCardSummary;
		}

		/// <summary>
		/// Java-to-managed bridge for LoadCardSummary. It returns nothing, so no reference is
		/// created on the way back.
		/// </summary>
		static  void n_LoadCardSummary (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadCardSummary ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for loadCardSummary.
		/// </summary>
		IntPtr id_loadCardSummary;
		/// <summary>
		/// Invokes Java loadCardSummary with no arguments. Any result from the Java side would have
		/// to arrive by some other route, since the descriptor is ()V.
		/// </summary>
		public unsafe void LoadCardSummary ()
		{
			if (id_loadCardSummary == IntPtr.Zero)
				id_loadCardSummary = JNIEnv.GetMethodID (class_ref, "loadCardSummary", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_loadCardSummary);
		}

		/// <summary>
		/// Delegate for markAllAsRead, with the no-argument void shape.
		/// </summary>
		static Delegate? cb_markAllAsRead;
#pragma warning disable 0169
		static Delegate GetMarkAllAsReadHandler ()
		{
			if (cb_markAllAsRead == null)
				cb_markAllAsRead = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_MarkAllAsRead));
			return cb_markAllAsRead;
		}

		/// <summary>
		/// Resolves the receiver and forwards to the managed MarkAllAsRead.
		/// </summary>
		static  void n_MarkAllAsRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkAllAsRead ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for markAllAsRead.
		/// </summary>
		IntPtr id_markAllAsRead;
		/// <summary>
		/// Calls Java markAllAsRead on this instance. The method ID is resolved on the first call
		/// only.
		/// </summary>
		public unsafe void MarkAllAsRead ()
		{
			if (id_markAllAsRead == IntPtr.Zero)
				id_markAllAsRead = JNIEnv.GetMethodID (class_ref, "markAllAsRead", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_markAllAsRead);
		}

		/// <summary>
		/// Delegate for postback. PPLL_V means two object references in and a void return.
		/// </summary>
		static Delegate? cb_postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
#pragma warning disable 0169
		static Delegate GetPostback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_Handler ()
		{
			if (cb_postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_ == null)
				cb_postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_Postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_));
			return cb_postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
		}

		/// <summary>
		/// The action handle and the callback handle both stay owned by Java. The callback is typed
		/// nullable, matching Postback's optional second parameter, while the action is treated as
		/// present.
		/// </summary>
		static  void n_Postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.MessageAction p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageAction> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback? p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Postback (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for postback.
		/// </summary>
		IntPtr id_postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
		/// <summary>
		/// Slot 0 carries the action and slot 1 the callback, in the order the descriptor lists
		/// MessageAction then BrandMessengerCallback. Swapping them would hand Java arguments of
		/// the wrong types. A null callback is passed as a null reference.
		/// </summary>
		public unsafe void Postback (global::Com.Dortevik.Messaging.Core.MessageAction p0, global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback? p1)
		{
			if (id_postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_ == IntPtr.Zero)
				id_postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_ = JNIEnv.GetMethodID (class_ref, "postback", "(Lcom/dortevik/messaging/core/MessageAction;Lcom/dortevik/messaging/core/BrandMessengerCallback;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_postback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_, __args);
		}

		/// <summary>
		/// Delegate for processPayment, with two references in and a void return.
		/// </summary>
		static Delegate? cb_processPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_;
#pragma warning disable 0169
		static Delegate GetProcessPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_Handler ()
		{
			if (cb_processPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_ == null)
				cb_processPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_ProcessPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_));
			return cb_processPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_;
		}

		/// <summary>
		/// Resolves the receiver, the card and the action from Java-owned handles and calls the
		/// managed ProcessPayment with card first and action second.
		/// </summary>
		static  void n_ProcessPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.CreditCard p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.CreditCard> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.MessageAction p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageAction> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessPayment (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for processPayment.
		/// </summary>
		IntPtr id_processPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_;
		/// <summary>
		/// Passes the CreditCard in slot 0 and the MessageAction in slot 1, following the
		/// descriptor order. Both handles are borrowed from their managed wrappers, so the call
		/// creates and deletes no references.
		/// </summary>
		public unsafe void ProcessPayment (global::Com.Dortevik.Messaging.Core.CreditCard p0, global::Com.Dortevik.Messaging.Core.MessageAction p1)
		{
			if (id_processPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_ == IntPtr.Zero)
				id_processPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_ = JNIEnv.GetMethodID (class_ref, "processPayment", "(Lcom/dortevik/messaging/core/CreditCard;Lcom/dortevik/messaging/core/MessageAction;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_processPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_, __args);
		}

		/// <summary>
		/// Delegate for removeMessage. It has the same one-reference void shape as addMessage.
		/// </summary>
		static Delegate? cb_removeMessage_Lcom_dortevik_messaging_core_Message_;
#pragma warning disable 0169
		static Delegate GetRemoveMessage_Lcom_dortevik_messaging_core_Message_Handler ()
		{
			if (cb_removeMessage_Lcom_dortevik_messaging_core_Message_ == null)
				cb_removeMessage_Lcom_dortevik_messaging_core_Message_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RemoveMessage_Lcom_dortevik_messaging_core_Message_));
			return cb_removeMessage_Lcom_dortevik_messaging_core_Message_;
		}

		/// <summary>
		/// Resolves the message handle without taking it over and forwards to the managed
		/// RemoveMessage.
		/// </summary>
		static  void n_RemoveMessage_Lcom_dortevik_messaging_core_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Message p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for removeMessage.
		/// </summary>
		IntPtr id_removeMessage_Lcom_dortevik_messaging_core_Message_;
		/// <summary>
		/// Calls Java removeMessage with a single Message argument. A null message is sent as a
		/// null reference rather than rejected here.
		/// </summary>
		public unsafe void RemoveMessage (global::Com.Dortevik.Messaging.Core.Message p0)
		{
			if (id_removeMessage_Lcom_dortevik_messaging_core_Message_ == IntPtr.Zero)
				id_removeMessage_Lcom_dortevik_messaging_core_Message_ = JNIEnv.GetMethodID (class_ref, "removeMessage", "(Lcom/dortevik/messaging/core/Message;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeMessage_Lcom_dortevik_messaging_core_Message_, __args);
		}

		/// <summary>
		/// Delegate for retryMessage. PPL_L means one reference in and one reference out, so the
		/// callback returns a handle, not void.
		/// </summary>
		static Delegate? cb_retryMessage_Lcom_dortevik_messaging_core_Message_;
#pragma warning disable 0169
		static Delegate GetRetryMessage_Lcom_dortevik_messaging_core_Message_Handler ()
		{
			if (cb_retryMessage_Lcom_dortevik_messaging_core_Message_ == null)
				cb_retryMessage_Lcom_dortevik_messaging_core_Message_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_RetryMessage_Lcom_dortevik_messaging_core_Message_));
			return cb_retryMessage_Lcom_dortevik_messaging_core_Message_;
		}

		/// <summary>
		/// The managed RetryMessage result is turned into a new local reference, which Java
		/// receives as the method's return value. The incoming handles stay owned by Java.
		/// </summary>
		static  IntPtr n_RetryMessage_Lcom_dortevik_messaging_core_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Message p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RetryMessage (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for retryMessage.
		/// </summary>
		IntPtr id_retryMessage_Lcom_dortevik_messaging_core_Message_;
		/// <summary>
		/// Its descriptor ends in a Message type rather than V, so the call uses CallObjectMethod
		/// and returns a Message.
		/// </summary>
		public unsafe global::Com.Dortevik.Messaging.Core.Message RetryMessage (global::Com.Dortevik.Messaging.Core.Message p0)
		{
			if (id_retryMessage_Lcom_dortevik_messaging_core_Message_ == IntPtr.Zero)
				id_retryMessage_Lcom_dortevik_messaging_core_Message_ = JNIEnv.GetMethodID (class_ref, "retryMessage", "(Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// CallObjectMethod returns a local reference. TransferLocalRef hands that reference to
			// GetObject, so the returned wrapper owns it and this method does not delete it.
			global::Com.Dortevik.Messaging.Core.Message __ret = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_retryMessage_Lcom_dortevik_messaging_core_Message_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		/// <summary>
		/// Delegate for sendMessage, with one message reference in and a void return.
		/// </summary>
		static Delegate? cb_sendMessage_Lcom_dortevik_messaging_core_Message_;
#pragma warning disable 0169
		static Delegate GetSendMessage_Lcom_dortevik_messaging_core_Message_Handler ()
		{
			if (cb_sendMessage_Lcom_dortevik_messaging_core_Message_ == null)
				cb_sendMessage_Lcom_dortevik_messaging_core_Message_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SendMessage_Lcom_dortevik_messaging_core_Message_));
			return cb_sendMessage_Lcom_dortevik_messaging_core_Message_;
		}

		/// <summary>
		/// Forwards a Java sendMessage call to the managed SendMessage with the resolved message
		/// wrapper.
		/// </summary>
		static  void n_SendMessage_Lcom_dortevik_messaging_core_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Message p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for sendMessage.
		/// </summary>
		IntPtr id_sendMessage_Lcom_dortevik_messaging_core_Message_;
		/// <summary>
		/// Calls Java sendMessage with the message handle in the only argument slot. The handle is
		/// borrowed, so no cleanup follows the call.
		/// </summary>
		public unsafe void SendMessage (global::Com.Dortevik.Messaging.Core.Message p0)
		{
			if (id_sendMessage_Lcom_dortevik_messaging_core_Message_ == IntPtr.Zero)
				id_sendMessage_Lcom_dortevik_messaging_core_Message_ = JNIEnv.GetMethodID (class_ref, "sendMessage", "(Lcom/dortevik/messaging/core/Message;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendMessage_Lcom_dortevik_messaging_core_Message_, __args);
		}

		/// <summary>
		/// Delegate for startTyping, with the no-argument void shape.
		/// </summary>
		static Delegate? cb_startTyping;
#pragma warning disable 0169
		static Delegate GetStartTypingHandler ()
		{
			if (cb_startTyping == null)
				cb_startTyping = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_StartTyping));
			return cb_startTyping;
		}

		/// <summary>
		/// Resolves the receiver and calls the managed StartTyping.
		/// </summary>
		static  void n_StartTyping (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartTyping ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for startTyping.
		/// </summary>
		IntPtr id_startTyping;
		/// <summary>
		/// Invokes Java startTyping on this instance after a one-time lookup of the ()V method.
		/// </summary>
		public unsafe void StartTyping ()
		{
			if (id_startTyping == IntPtr.Zero)
				id_startTyping = JNIEnv.GetMethodID (class_ref, "startTyping", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startTyping);
		}

		/// <summary>
		/// Delegate for stopTyping, the counterpart of startTyping with the same shape.
		/// </summary>
		static Delegate? cb_stopTyping;
#pragma warning disable 0169
		static Delegate GetStopTypingHandler ()
		{
			if (cb_stopTyping == null)
				cb_stopTyping = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_StopTyping));
			return cb_stopTyping;
		}

		/// <summary>
		/// Resolves the receiver and calls the managed StopTyping.
		/// </summary>
		static  void n_StopTyping (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopTyping ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for stopTyping.
		/// </summary>
		IntPtr id_stopTyping;
		/// <summary>
		/// Invokes Java stopTyping on this instance.
		/// </summary>
		public unsafe void StopTyping ()
		{
			if (id_stopTyping == IntPtr.Zero)
				id_stopTyping = JNIEnv.GetMethodID (class_ref, "stopTyping", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopTyping);
		}

		/// <summary>
		/// Delegate for submitForm. PPLLL_V means three references in (a string, a list and a
		/// callback) and a void return.
		/// </summary>
		static Delegate? cb_submitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_;
#pragma warning disable 0169
		static Delegate GetSubmitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_Handler ()
		{
			if (cb_submitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_ == null)
				cb_submitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_SubmitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_));
			return cb_submitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_;
		}

		/// <summary>
		/// Converts the three Java arguments into managed ones without taking over any of Java's
		/// references. The string is read into a managed string, the list is wrapped as an IList of
		/// FormFieldDto, and the callback is resolved to its managed interface.
		/// </summary>
		static  void n_SubmitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the java.util.List handle so its FormFieldDto items can be
			// reached through IList.
			global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto>? p1 = Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Dortevik.Messaging.Core.Network.IBrandMessengerApiClientCallback p2 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Network.IBrandMessengerApiClientCallback> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.SubmitForm (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for submitForm.
		/// </summary>
		IntPtr id_submitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_;
		/// <summary>
		/// The descriptor (Ljava/lang/String;Ljava/util/List;L…ApiClientCallback;)V lists three
		/// references and a void return, matching the three JValue slots: 0 the string, 1 the list,
		/// 2 the callback. The string and the list have no Java handle of their own, so new local
		/// references are built for them here. The callback reuses its wrapper's handle.
		/// </summary>
		public unsafe void SubmitForm (string? p0, global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto>? p1, global::Com.Dortevik.Messaging.Core.Network.IBrandMessengerApiClientCallback p2)
		{
			if (id_submitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_ == IntPtr.Zero)
				id_submitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_ = JNIEnv.GetMethodID (class_ref, "submitForm", "(Ljava/lang/String;Ljava/util/List;Lcom/dortevik/messaging/core/network/BrandMessengerApiClientCallback;)V");
			// NewString builds a Java string from p0, and JavaList.ToLocalJniHandle builds a Java
			// list handle from p1. Both are local references that this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_submitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_, __args);
			// Only the two references created above are deleted. The callback's handle belongs to
			// its managed wrapper and is left alone.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate for triggerAction, with one MessageAction reference in and a void return.
		/// </summary>
		static Delegate? cb_triggerAction_Lcom_dortevik_messaging_core_MessageAction_;
#pragma warning disable 0169
		static Delegate GetTriggerAction_Lcom_dortevik_messaging_core_MessageAction_Handler ()
		{
			if (cb_triggerAction_Lcom_dortevik_messaging_core_MessageAction_ == null)
				cb_triggerAction_Lcom_dortevik_messaging_core_MessageAction_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_TriggerAction_Lcom_dortevik_messaging_core_MessageAction_));
			return cb_triggerAction_Lcom_dortevik_messaging_core_MessageAction_;
		}

		/// <summary>
		/// Resolves the action handle without taking it over and forwards to the managed
		/// TriggerAction.
		/// </summary>
		static  void n_TriggerAction_Lcom_dortevik_messaging_core_MessageAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.MessageAction p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageAction> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.TriggerAction (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for triggerAction.
		/// </summary>
		IntPtr id_triggerAction_Lcom_dortevik_messaging_core_MessageAction_;
		/// <summary>
		/// Calls Java triggerAction with the action's borrowed handle, or a null reference when p0
		/// is null.
		/// </summary>
		public unsafe void TriggerAction (global::Com.Dortevik.Messaging.Core.MessageAction p0)
		{
			if (id_triggerAction_Lcom_dortevik_messaging_core_MessageAction_ == IntPtr.Zero)
				id_triggerAction_Lcom_dortevik_messaging_core_MessageAction_ = JNIEnv.GetMethodID (class_ref, "triggerAction", "(Lcom/dortevik/messaging/core/MessageAction;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_triggerAction_Lcom_dortevik_messaging_core_MessageAction_, __args);
		}

		/// <summary>
		/// Delegate for updateMessageSubmitStatus, with one message reference in and a void return.
		/// </summary>
		static Delegate? cb_updateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_;
#pragma warning disable 0169
		static Delegate GetUpdateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_Handler ()
		{
			if (cb_updateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_ == null)
				cb_updateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_UpdateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_));
			return cb_updateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_;
		}

		/// <summary>
		/// Forwards Java's call to the managed UpdateMessageSubmitStatus with the resolved message.
		/// </summary>
		static  void n_UpdateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Message p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateMessageSubmitStatus (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for updateMessageSubmitStatus.
		/// </summary>
		IntPtr id_updateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_;
		/// <summary>
		/// Calls Java updateMessageSubmitStatus with a single Message argument in slot 0.
		/// </summary>
		public unsafe void UpdateMessageSubmitStatus (global::Com.Dortevik.Messaging.Core.Message p0)
		{
			if (id_updateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_ == IntPtr.Zero)
				id_updateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_ = JNIEnv.GetMethodID (class_ref, "updateMessageSubmitStatus", "(Lcom/dortevik/messaging/core/Message;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_, __args);
		}

		/// <summary>
		/// Delegate for uploadFile. It has the same two-reference shape as postback and
		/// uploadImage.
		/// </summary>
		static Delegate? cb_uploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
#pragma warning disable 0169
		static Delegate GetUploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_Handler ()
		{
			if (cb_uploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ == null)
				cb_uploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_UploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_));
			return cb_uploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
		}

		/// <summary>
		/// The message is treated as present and the callback is typed nullable. Both handles stay
		/// owned by the Java caller.
		/// </summary>
		static  void n_UploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Message p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback? p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UploadFile (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for uploadFile.
		/// </summary>
		IntPtr id_uploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
		/// <summary>
		/// Passes the message in slot 0 and the optional callback in slot 1, as the descriptor
		/// orders them. A null callback goes across as a null reference.
		/// </summary>
		public unsafe void UploadFile (global::Com.Dortevik.Messaging.Core.Message p0, global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback? p1)
		{
			if (id_uploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ == IntPtr.Zero)
				id_uploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ = JNIEnv.GetMethodID (class_ref, "uploadFile", "(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/BrandMessengerCallback;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_uploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_, __args);
		}

		/// <summary>
		/// Delegate for uploadImage, with a message and a callback in and a void return.
		/// </summary>
		static Delegate? cb_uploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
#pragma warning disable 0169
		static Delegate GetUploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_Handler ()
		{
			if (cb_uploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ == null)
				cb_uploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_UploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_));
			return cb_uploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
		}

		/// <summary>
		/// Resolves the message and the optional callback and forwards them to the managed
		/// UploadImage.
		/// </summary>
		static  void n_UploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Message p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback? p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UploadImage (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for uploadImage.
		/// </summary>
		IntPtr id_uploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
		/// <summary>
		/// Same argument layout as UploadFile, but it targets the Java method named uploadImage.
		/// </summary>
		public unsafe void UploadImage (global::Com.Dortevik.Messaging.Core.Message p0, global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback? p1)
		{
			if (id_uploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ == IntPtr.Zero)
				id_uploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_ = JNIEnv.GetMethodID (class_ref, "uploadImage", "(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/BrandMessengerCallback;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_uploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_, __args);
		}

		/// <summary>
		/// Delegate for validateFormField. PPLLLLL_V means five references in and a void return,
		/// the widest shape in this class.
		/// </summary>
		static Delegate? cb_validateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_;
#pragma warning disable 0169
		static Delegate GetValidateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_Handler ()
		{
			if (cb_validateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_ == null)
				cb_validateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLLL_V (n_ValidateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_));
			return cb_validateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_;
		}

		/// <summary>
		/// Builds managed values for all five Java arguments without taking over any reference. The
		/// third argument is read as a managed string, and only the listener, the last argument, is
		/// typed nullable.
		/// </summary>
		static  void n_ValidateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Model.MessageDto p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.MessageDto> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Model.FormFieldDto p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The string is read from the Java handle. The handle itself stays with the Java
			// caller because of DoNotTransfer.
			string p2 = Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Utils.ValidationResponseState p3 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Utils.ValidationResponseState> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Utils.IFormValidationListener? p4 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Utils.IFormValidationListener> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.ValidateFormField (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for validateFormField.
		/// </summary>
		IntPtr id_validateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_;
		/// <summary>
		/// Slot order follows the descriptor: message, field, string value, state, listener. Only
		/// the string needs a new Java object, so it is the only local reference created and
		/// deleted here. The other four borrow their wrappers' handles.
		/// </summary>
		public unsafe void ValidateFormField (global::Com.Dortevik.Messaging.Core.Model.MessageDto p0, global::Com.Dortevik.Messaging.Core.Model.FormFieldDto p1, string p2, global::Com.Dortevik.Messaging.Core.Utils.ValidationResponseState p3, global::Com.Dortevik.Messaging.Core.Utils.IFormValidationListener? p4)
		{
			if (id_validateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_ == IntPtr.Zero)
				id_validateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_ = JNIEnv.GetMethodID (class_ref, "validateFormField", "(Lcom/dortevik/messaging/core/model/MessageDto;Lcom/dortevik/messaging/core/model/FormFieldDto;Ljava/lang/String;Lcom/dortevik/messaging/core/utils/ValidationResponseState;Lcom/dortevik/messaging/core/utils/FormValidationListener;)V");
			// Created before the slots are filled because slot 2 needs the resulting handle.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_validateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_, __args);
			// Releases the string reference once the Java call has returned, since Java no longer
			// needs it.
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate for getBusinessLastRead. PP_L means no arguments and a reference returned.
		/// </summary>
		static Delegate? cb_getBusinessLastRead;
#pragma warning disable 0169
		static Delegate GetGetBusinessLastReadHandler ()
		{
			if (cb_getBusinessLastRead == null)
				cb_getBusinessLastRead = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBusinessLastRead));
			return cb_getBusinessLastRead;
		}

		/// <summary>
		/// The property is read through IConversationDetails, which declares it. The resulting Date
		/// is turned into a fresh local reference, which Java receives as the return value.
		/// </summary>
		static  IntPtr n_GetBusinessLastRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).BusinessLastRead);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getBusinessLastRead.
		/// </summary>
		IntPtr id_getBusinessLastRead;
		/// <summary>
		/// Calls the ()Ljava/util/Date; getter on every read. TransferLocalRef lets the returned
		/// Date wrapper own the local reference, and the nullable type lets the result be null.
		/// </summary>
		public unsafe global::Java.Util.Date? BusinessLastRead {
			get {
				if (id_getBusinessLastRead == IntPtr.Zero)
					id_getBusinessLastRead = JNIEnv.GetMethodID (class_ref, "getBusinessLastRead", "()Ljava/util/Date;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBusinessLastRead), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getDescription, with no arguments and a reference returned.
		/// </summary>
		static Delegate? cb_getDescription;
#pragma warning disable 0169
		static Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDescription));
			return cb_getDescription;
		}

		/// <summary>
		/// Builds a new Java string from the managed Description and returns it as a local
		/// reference for Java to use.
		/// </summary>
		static  IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).Description);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getDescription.
		/// </summary>
		IntPtr id_getDescription;
		/// <summary>
		/// Reads the Java string through a one-time method ID. GetString with TransferLocalRef
		/// copies the text into a managed string and takes over the local reference, so nothing is
		/// left for the caller to free.
		/// </summary>
		public unsafe string? Description {
			get {
				if (id_getDescription == IntPtr.Zero)
					id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getDisplayName, with the same string-returning shape as getDescription.
		/// </summary>
		static Delegate? cb_getDisplayName;
#pragma warning disable 0169
		static Delegate GetGetDisplayNameHandler ()
		{
			if (cb_getDisplayName == null)
				cb_getDisplayName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDisplayName));
			return cb_getDisplayName;
		}

		/// <summary>
		/// Returns the managed DisplayName to Java as a newly created Java string.
		/// </summary>
		static  IntPtr n_GetDisplayName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).DisplayName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getDisplayName.
		/// </summary>
		IntPtr id_getDisplayName;
		/// <summary>
		/// Calls Java getDisplayName on each read and converts the returned string. No value is
		/// kept between reads.
		/// </summary>
		public unsafe string? DisplayName {
			get {
				if (id_getDisplayName == IntPtr.Zero)
					id_getDisplayName = JNIEnv.GetMethodID (class_ref, "getDisplayName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDisplayName), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getIconUrl, which returns a string reference.
		/// </summary>
		static Delegate? cb_getIconUrl;
#pragma warning disable 0169
		static Delegate GetGetIconUrlHandler ()
		{
			if (cb_getIconUrl == null)
				cb_getIconUrl = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetIconUrl));
			return cb_getIconUrl;
		}

		/// <summary>
		/// Converts the managed IconUrl to a new Java string for the caller.
		/// </summary>
		static  IntPtr n_GetIconUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).IconUrl);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getIconUrl.
		/// </summary>
		IntPtr id_getIconUrl;
		/// <summary>
		/// Reads the icon string from Java each time. The descriptor ()Ljava/lang/String; means no
		/// arguments and a String result.
		/// </summary>
		public unsafe string? IconUrl {
			get {
				if (id_getIconUrl == IntPtr.Zero)
					id_getIconUrl = JNIEnv.GetMethodID (class_ref, "getIconUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIconUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getId, which returns a string reference.
		/// </summary>
		static Delegate? cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetId));
			return cb_getId;
		}

		/// <summary>
		/// Returns the managed Id to Java as a new Java string.
		/// </summary>
		static  IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).Id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getId.
		/// </summary>
		IntPtr id_getId;
		/// <summary>
		/// Calls Java getId and converts its string result. The lookup happens on the first read
		/// only.
		/// </summary>
		public unsafe string? Id {
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getLastRead, which returns a Date reference.
		/// </summary>
		static Delegate? cb_getLastRead;
#pragma warning disable 0169
		static Delegate GetGetLastReadHandler ()
		{
			if (cb_getLastRead == null)
				cb_getLastRead = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLastRead));
			return cb_getLastRead;
		}

		/// <summary>
		/// Reads LastRead through IConversationDetails and returns it to Java as a fresh local
		/// reference.
		/// </summary>
		static  IntPtr n_GetLastRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).LastRead);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getLastRead.
		/// </summary>
		IntPtr id_getLastRead;
		/// <summary>
		/// Same pattern as BusinessLastRead: a Date getter whose returned local reference is owned
		/// by the wrapper that GetObject hands back.
		/// </summary>
		public unsafe global::Java.Util.Date? LastRead {
			get {
				if (id_getLastRead == IntPtr.Zero)
					id_getLastRead = JNIEnv.GetMethodID (class_ref, "getLastRead", "()Ljava/util/Date;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLastRead), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getLastUpdatedAt, which returns a Date reference.
		/// </summary>
		static Delegate? cb_getLastUpdatedAt;
#pragma warning disable 0169
		static Delegate GetGetLastUpdatedAtHandler ()
		{
			if (cb_getLastUpdatedAt == null)
				cb_getLastUpdatedAt = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLastUpdatedAt));
			return cb_getLastUpdatedAt;
		}

		/// <summary>
		/// Converts the managed LastUpdatedAt into a local reference for Java's return value.
		/// </summary>
		static  IntPtr n_GetLastUpdatedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).LastUpdatedAt);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getLastUpdatedAt.
		/// </summary>
		IntPtr id_getLastUpdatedAt;
		/// <summary>
		/// Calls the Java Date getter on every read and wraps the result, taking over its local
		/// reference.
		/// </summary>
		public unsafe global::Java.Util.Date? LastUpdatedAt {
			get {
				if (id_getLastUpdatedAt == IntPtr.Zero)
					id_getLastUpdatedAt = JNIEnv.GetMethodID (class_ref, "getLastUpdatedAt", "()Ljava/util/Date;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLastUpdatedAt), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getMessages, which returns a java.util.List reference.
		/// </summary>
		static Delegate? cb_getMessages;
#pragma warning disable 0169
		static Delegate GetGetMessagesHandler ()
		{
			if (cb_getMessages == null)
				cb_getMessages = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMessages));
			return cb_getMessages;
		}

		/// <summary>
		/// JavaList.ToLocalJniHandle turns the managed Messages list into a Java list handle that
		/// Java receives as the return value.
		/// </summary>
		static  IntPtr n_GetMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.ToLocalJniHandle (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).Messages);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getMessages.
		/// </summary>
		IntPtr id_getMessages;
		/// <summary>
		/// The descriptor returns java.util.List. FromJniHandle wraps that handle as an IList of
		/// Message and takes over its local reference. Each read makes a new Java call.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message>? Messages {
			get {
				if (id_getMessages == IntPtr.Zero)
					id_getMessages = JNIEnv.GetMethodID (class_ref, "getMessages", "()Ljava/util/List;");
				return Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMessages), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getMetadata, which returns a java.util.Map reference.
		/// </summary>
		static Delegate? cb_getMetadata;
#pragma warning disable 0169
		static Delegate GetGetMetadataHandler ()
		{
			if (cb_getMetadata == null)
				cb_getMetadata = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMetadata));
			return cb_getMetadata;
		}

		/// <summary>
		/// JavaDictionary.ToLocalJniHandle turns the managed Metadata dictionary, keyed by string
		/// with Java object values, into a Java map handle for the return.
		/// </summary>
		static  IntPtr n_GetMetadata (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).Metadata);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getMetadata.
		/// </summary>
		IntPtr id_getMetadata;
		/// <summary>
		/// Calls the ()Ljava/util/Map; getter and wraps the returned map as an IDictionary with
		/// string keys. The wrapper takes over the local reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Metadata {
			get {
				if (id_getMetadata == IntPtr.Zero)
					id_getMetadata = JNIEnv.GetMethodID (class_ref, "getMetadata", "()Ljava/util/Map;");
				return Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMetadata), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getParticipants, which returns a java.util.List reference.
		/// </summary>
		static Delegate? cb_getParticipants;
#pragma warning disable 0169
		static Delegate GetGetParticipantsHandler ()
		{
			if (cb_getParticipants == null)
				cb_getParticipants = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetParticipants));
			return cb_getParticipants;
		}

		/// <summary>
		/// Converts the managed Participants list into a Java list handle returned to the caller.
		/// </summary>
		static  IntPtr n_GetParticipants (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Participant>.ToLocalJniHandle (((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).Participants);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getParticipants.
		/// </summary>
		IntPtr id_getParticipants;
		/// <summary>
		/// Wraps the Java list returned by getParticipants as an IList of Participant and takes
		/// over its local reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Participant>? Participants {
			get {
				if (id_getParticipants == IntPtr.Zero)
					id_getParticipants = JNIEnv.GetMethodID (class_ref, "getParticipants", "()Ljava/util/List;");
				return Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Participant>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getParticipants), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getUnreadCount. PP_I means no arguments and a JNI int result.
		/// </summary>
		static Delegate? cb_getUnreadCount;
#pragma warning disable 0169
		static Delegate GetGetUnreadCountHandler ()
		{
			if (cb_getUnreadCount == null)
				cb_getUnreadCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetUnreadCount));
			return cb_getUnreadCount;
		}

		/// <summary>
		/// The count is a primitive int, so it goes back to Java directly, with no reference to
		/// create or release.
		/// </summary>
		static  int n_GetUnreadCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.IConversation __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return ((global::Com.Dortevik.Messaging.Core.IConversationDetails) __this).UnreadCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getUnreadCount.
		/// </summary>
		IntPtr id_getUnreadCount;
		public unsafe int UnreadCount {
			get {
				if (id_getUnreadCount == IntPtr.Zero)
					id_getUnreadCount = JNIEnv.GetMethodID (class_ref, "getUnreadCount", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getUnreadCount);
			}
		}

	}
}
