/*
 * Binds a Java callback interface to .NET so that calls can run in both directions between Java
 * and managed code. IConversationDelegate is the managed form of the interface.
 * IConversationDelegateInvoker wraps a Java object that implements the Java interface, and each of
 * its public methods forwards the call through JNI. Each public invoker method finds a Java method
 * ID on the wrapped object's class once, caches it, and then calls it. Each static n_ method takes
 * the other direction: it receives raw JNI handles from Java, wraps them as managed objects and
 * calls the managed implementation. The invoker holds one global reference to the wrapped object's
 * class from construction until Dispose, and every method ID lookup goes through that reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core
{
	[Register ("com/dortevik/messaging/core/ConversationDelegate", "", "Com.Dortevik.Messaging.Core.IConversationDelegateInvoker")]
	public partial interface IConversationDelegate : IJavaObject {
		/// <summary>
		/// Each member corresponds to the Java method of the same name, with the first letter
		/// lower-cased, on com/dortevik/messaging/core/ConversationDelegate.
		/// </summary>
		void OnBrandMessengerConnectionStatusChanged (BrandMessengerConnectionStatus p0);
		/// <summary>
		/// Takes no arguments, so the invoker calls it with the JNI signature ()V and builds no
		/// argument array.
		/// </summary>
		void OnBrandMessengerHidden ();
		void OnBrandMessengerShown ();
		void OnCardSummaryLoaded (CardSummary p0);
		void OnConversationEventReceived (ConversationEvent p0);
		/// <summary>
		/// On the Java side the argument is a java.util.List. The invoker turns a .NET list into a
		/// local JNI list handle for the call, and it wraps incoming handles with
		/// JavaList&lt;IConversation&gt;.
		/// </summary>
		void OnConversationsListUpdated (IList<IConversation> p0);
		void OnInitializationStatusChanged (InitializationStatus p0);
		void OnLoginComplete (LoginResult p0);
		void OnLogoutComplete (LogoutResult p0);
		/// <summary>
		/// Carries two objects, which go to Java in this order: the message, then its upload
		/// status.
		/// </summary>
		void OnMessageSent (Message p0, MessageUploadStatus p1);
		void OnMessagesReceived (IConversation p0, IList<Message> p1);
		void OnMessagesReset (IConversation p0, IList<Message> p1);
		void OnPaymentProcessed (MessageAction p0, PaymentStatus p1);
		void OnUnreadCountChanged (IConversation p0, int p1);
		/// <summary>
		/// The only member that returns a value. The bool travels back to Java through
		/// CallBooleanMethod, or through the native handler's return value.
		/// </summary>
		bool ShouldTriggerAction (MessageAction p0);
	}

	/// <summary>
	/// Registered under the same Java name as the interface. DoNotGenerateAcw stops the build from
	/// generating a Java callable wrapper for this class, because the class only wraps Java objects
	/// that already exist.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/dortevik/messaging/core/ConversationDelegate", DoNotGenerateAcw=true)]
	internal class IConversationDelegateInvoker : global::Java.Lang.Object, IConversationDelegate {

		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object. That class may be a
		/// concrete class that implements the interface rather than the interface itself. It is set
		/// in the constructor, released and zeroed in Dispose, and used for every GetMethodID call
		/// below.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle, typed as IConversationDelegate. The transfer
		/// argument says whether the caller's reference passes to the peer or stays with the
		/// caller.
		/// </summary>
		public static IConversationDelegate? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IConversationDelegate> (handle, transfer);
		}

		/// <summary>
		/// The interface's own class handle, taken from the static peer members. Validate reads it
		/// before any instance exists, so it cannot use the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The peer members describe the Java interface name bound to this invoker type. They are
		/// the same static object that java_class_ref reads.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's actual class to the base Java.Lang.Object, not the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type, which comes from _members, to the base class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check makes a second Dispose harmless: after the first call class_ref is
			// zero, so DeleteGlobalRef is skipped.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			// The class reference is released first, then the base class handles the object
			// itself.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the argument to the base constructor. A handle that does not implement
		/// the Java interface therefore throws InvalidCastException before the base is built and
		/// before any class reference is taken.
		/// </summary>
		public IConversationDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so that later calls from other frames
			// and threads can use it.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed at once, because only the global one is kept. This
			// keeps it from using a local reference slot until the frame ends.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The check is against the interface class, not a concrete class, so any Java object
		/// implementing com.dortevik.messaging.core.ConversationDelegate is accepted.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// If the check fails, the exception message gives both the actual Java class name of
			// the handle and the expected interface name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortevik.messaging.core.ConversationDelegate"));
			// On success the same handle goes on unchanged to the base constructor.
			return handle;
		}

		/// <summary>
		/// Cached delegate for calls from Java into managed code. It stays null until the handler
		/// getter first runs, and after that every call returns the same instance.
		/// </summary>
		static Delegate? cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps the n_ method with JNINativeWrapper.CreateDelegate. The cast to _JniMarshal_PPL_V
		/// picks the delegate shape that matches the native method: two pointers (JNI env and
		/// this), then one object handle, with no return value. The other getters follow the same
		/// pattern with their own shapes.
		/// </summary>
		static Delegate GetOnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_Handler ()
		{
			if (cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ == null)
				cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_);
			return cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
		}

		/// <summary>
		/// Called when Java invokes onBrandMessengerConnectionStatusChanged on a managed
		/// implementation. Every handle is read with DoNotTransfer, so the managed wrappers do not
		/// take over the Java caller's references.
		/// </summary>
		static void n_OnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The ! only silences nullable warnings and adds no runtime check. Whatever GetObject
			// returns is used as the receiver.
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			BrandMessengerConnectionStatus? p0 = global::Java.Lang.Object.GetObject<BrandMessengerConnectionStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			// p0! likewise adds no check: the wrapped value, whatever it is, goes to the
			// implementation as it stands.
			__this.OnBrandMessengerConnectionStatusChanged (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID, where zero means not yet looked up. It is an
		/// instance field because the ID is resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
		public unsafe void OnBrandMessengerConnectionStatusChanged (BrandMessengerConnectionStatus? p0)
		{
			// On the first call the ID is resolved by name and JNI signature: one
			// BrandMessengerConnectionStatus object in, void (V) out. The name and signature must
			// match the Java declaration exactly, or the lookup fails.
			if (id_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ == IntPtr.Zero)
				id_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ = JNIEnv.GetMethodID (class_ref, "onBrandMessengerConnectionStatusChanged", "(Lcom/dortevik/messaging/core/BrandMessengerConnectionStatus;)V");
			// One JValue slot per Java parameter, allocated on the stack. It needs no freeing and
			// lasts only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallVoidMethod dispatches virtually in Java, so an override in the wrapped object's
			// concrete class is the one that runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_, __args);
		}

		static Delegate? cb_onBrandMessengerHidden;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy pattern with _JniMarshal_PP_V: only the env and this pointers,
		/// because the Java method takes no arguments.
		/// </summary>
		static Delegate GetOnBrandMessengerHiddenHandler ()
		{
			if (cb_onBrandMessengerHidden == null)
				cb_onBrandMessengerHidden = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBrandMessengerHidden);
			return cb_onBrandMessengerHidden;
		}

		static void n_OnBrandMessengerHidden (IntPtr jnienv, IntPtr native__this)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBrandMessengerHidden ();
		}
#pragma warning restore 0169

		IntPtr id_onBrandMessengerHidden;
		public void OnBrandMessengerHidden ()
		{
			if (id_onBrandMessengerHidden == IntPtr.Zero)
				id_onBrandMessengerHidden = JNIEnv.GetMethodID (class_ref, "onBrandMessengerHidden", "()V");
			// With no parameters, the overload without a JValue pointer is used.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onBrandMessengerHidden);
		}

		static Delegate? cb_onBrandMessengerShown;
#pragma warning disable 0169
		static Delegate GetOnBrandMessengerShownHandler ()
		{
			if (cb_onBrandMessengerShown == null)
				cb_onBrandMessengerShown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBrandMessengerShown);
			return cb_onBrandMessengerShown;
		}

		static void n_OnBrandMessengerShown (IntPtr jnienv, IntPtr native__this)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBrandMessengerShown ();
		}
#pragma warning restore 0169

		IntPtr id_onBrandMessengerShown;
		/// <summary>
		/// Follows OnBrandMessengerHidden: its own cached ID, resolved once per instance with
		/// signature ()V.
		/// </summary>
		public void OnBrandMessengerShown ()
		{
			if (id_onBrandMessengerShown == IntPtr.Zero)
				id_onBrandMessengerShown = JNIEnv.GetMethodID (class_ref, "onBrandMessengerShown", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onBrandMessengerShown);
		}

		static Delegate? cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_;
#pragma warning disable 0169
		static Delegate GetOnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_Handler ()
		{
			if (cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ == null)
				cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_);
			return cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_;
		}

		static void n_OnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Here the ! appears both on the GetObject result and on the argument. Neither adds a
			// runtime check.
			CardSummary? p0 = global::Java.Lang.Object.GetObject<CardSummary> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCardSummaryLoaded (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_;
		/// <summary>
		/// Same single-object pattern: resolve the ID once, fill one JValue from the wrapped Java
		/// object, then make a void call.
		/// </summary>
		public unsafe void OnCardSummaryLoaded (CardSummary? p0)
		{
			if (id_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ == IntPtr.Zero)
				id_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ = JNIEnv.GetMethodID (class_ref, "onCardSummaryLoaded", "(Lcom/dortevik/messaging/core/CardSummary;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_, __args);
		}

		static Delegate? cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_;
#pragma warning disable 0169
		static Delegate GetOnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_Handler ()
		{
			if (cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ == null)
				cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_);
			return cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_;
		}

		/// <summary>
		/// Incoming event handles are wrapped without taking ownership. The ConversationEvent peer
		/// refers to the Java caller's object.
		/// </summary>
		static void n_OnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			ConversationEvent? p0 = global::Java.Lang.Object.GetObject<ConversationEvent> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnConversationEventReceived (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_;
		public unsafe void OnConversationEventReceived (ConversationEvent? p0)
		{
			if (id_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ == IntPtr.Zero)
				id_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ = JNIEnv.GetMethodID (class_ref, "onConversationEventReceived", "(Lcom/dortevik/messaging/core/ConversationEvent;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_, __args);
		}

		static Delegate? cb_onConversationsListUpdated_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnConversationsListUpdated_Ljava_util_List_Handler ()
		{
			if (cb_onConversationsListUpdated_Ljava_util_List_ == null)
				cb_onConversationsListUpdated_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationsListUpdated_Ljava_util_List_);
			return cb_onConversationsListUpdated_Ljava_util_List_;
		}

		static void n_OnConversationsListUpdated_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle wraps the Java list handle as an IList<IConversation>. With
			// DoNotTransfer, the Java caller keeps its own reference to the list.
			IList<IConversation>? p0 = global::Android.Runtime.JavaList<IConversation>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnConversationsListUpdated (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onConversationsListUpdated_Ljava_util_List_;
		public unsafe void OnConversationsListUpdated (IList<IConversation>? p0)
		{
			if (id_onConversationsListUpdated_Ljava_util_List_ == IntPtr.Zero)
				id_onConversationsListUpdated_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onConversationsListUpdated", "(Ljava/util/List;)V");
			// ToLocalJniHandle gives a local reference to a Java list for p0. That reference must
			// stay alive through the call, so it is deleted only after CallVoidMethod returns.
			IntPtr native_p0 = global::Android.Runtime.JavaList<IConversation>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			// The JValue holds the raw list handle rather than p0, because p0 is a .NET IList and
			// not a Java object.
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onConversationsListUpdated_Ljava_util_List_, __args);
			// Without this delete, each call would leave a local reference held until the current
			// JNI frame ends.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate? cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_;
#pragma warning disable 0169
		static Delegate GetOnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_Handler ()
		{
			if (cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ == null)
				cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_);
			return cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_;
		}

		static void n_OnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			InitializationStatus? p0 = global::Java.Lang.Object.GetObject<InitializationStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnInitializationStatusChanged (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_;
		/// <summary>
		/// The status object is already Java-bound, so it goes straight into a JValue with no extra
		/// reference to free.
		/// </summary>
		public unsafe void OnInitializationStatusChanged (InitializationStatus? p0)
		{
			if (id_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ == IntPtr.Zero)
				id_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ = JNIEnv.GetMethodID (class_ref, "onInitializationStatusChanged", "(Lcom/dortevik/messaging/core/InitializationStatus;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_, __args);
		}

		static Delegate? cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_;
#pragma warning disable 0169
		static Delegate GetOnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_Handler ()
		{
			if (cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ == null)
				cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_);
			return cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_;
		}

		static void n_OnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			LoginResult? p0 = global::Java.Lang.Object.GetObject<LoginResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoginComplete (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_;
		/// <summary>
		/// Same shape as the other single-object callbacks; only the method name and the
		/// LoginResult type in the signature differ.
		/// </summary>
		public unsafe void OnLoginComplete (LoginResult? p0)
		{
			if (id_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ == IntPtr.Zero)
				id_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ = JNIEnv.GetMethodID (class_ref, "onLoginComplete", "(Lcom/dortevik/messaging/core/LoginResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_, __args);
		}

		static Delegate? cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_;
#pragma warning disable 0169
		static Delegate GetOnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_Handler ()
		{
			if (cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ == null)
				cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_);
			return cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_;
		}

		static void n_OnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The LogoutResult handle is wrapped as a managed peer without transfer, matching
			// every other incoming object argument here.
			LogoutResult? p0 = global::Java.Lang.Object.GetObject<LogoutResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLogoutComplete (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_;
		public unsafe void OnLogoutComplete (LogoutResult? p0)
		{
			if (id_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ == IntPtr.Zero)
				id_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ = JNIEnv.GetMethodID (class_ref, "onLogoutComplete", "(Lcom/dortevik/messaging/core/LogoutResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_, __args);
		}

		static Delegate? cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_;
#pragma warning disable 0169
		static Delegate GetOnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_Handler ()
		{
			// _JniMarshal_PPLL_V: two object handles after the env and this pointers, matching the
			// two IntPtr parameters of the n_ method.
			if (cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ == null)
				cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_);
			return cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_;
		}

		static void n_OnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Message? p0 = global::Java.Lang.Object.GetObject<Message> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			MessageUploadStatus? p1 = global::Java.Lang.Object.GetObject<MessageUploadStatus> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageSent (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_;
		public unsafe void OnMessageSent (Message? p0, MessageUploadStatus? p1)
		{
			if (id_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ == IntPtr.Zero)
				id_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ = JNIEnv.GetMethodID (class_ref, "onMessageSent", "(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/MessageUploadStatus;)V");
			// Two slots, filled in Java parameter order: Message first, then MessageUploadStatus.
			// Swapping them would not match the signature used for the lookup.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_, __args);
		}

		static Delegate? cb_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler ()
		{
			if (cb_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ == null)
				cb_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_);
			return cb_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
		}

		static void n_OnMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The conversation is fetched as the IConversation interface, so any Java object the
			// peer lookup accepts as that interface can arrive here.
			IConversation? p0 = (IConversation?) global::Java.Lang.Object.GetObject<IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<Message>? p1 = global::Android.Runtime.JavaList<Message>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMessagesReceived (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
		public unsafe void OnMessagesReceived (IConversation? p0, IList<Message>? p1)
		{
			if (id_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ == IntPtr.Zero)
				id_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onMessagesReceived", "(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V");
			// Only the list needs converting to a new local handle. p0 is already a Java-bound
			// object and goes straight into its JValue.
			IntPtr native_p1 = global::Android.Runtime.JavaList<Message>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_, __args);
			// Freed after the call, as in OnConversationsListUpdated. p0 needs no release because
			// no new reference was created for it.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate? cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler ()
		{
			if (cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ == null)
				cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_);
			return cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
		}

		static void n_OnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IConversation? p0 = (IConversation?) global::Java.Lang.Object.GetObject<IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming message list just as in OnMessagesReceived, leaving ownership of
			// the list handle with Java.
			global::System.Collections.Generic.IList<Message>? p1 = global::Android.Runtime.JavaList<Message>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMessagesReset (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
		/// <summary>
		/// Marshals its arguments exactly as OnMessagesReceived does, but targets onMessagesReset,
		/// which has the same JNI signature.
		/// </summary>
		public unsafe void OnMessagesReset (IConversation? p0, IList<Message>? p1)
		{
			if (id_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ == IntPtr.Zero)
				id_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onMessagesReset", "(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V");
			IntPtr native_p1 = global::Android.Runtime.JavaList<Message>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate? cb_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_;
#pragma warning disable 0169
		static Delegate GetOnPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_Handler ()
		{
			if (cb_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_ == null)
				cb_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_);
			return cb_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_;
		}

		static void n_OnPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			MessageAction? p0 = global::Java.Lang.Object.GetObject<MessageAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			// As elsewhere, the null-forgiving operators only silence warnings; both arguments
			// pass to the implementation unchecked.
			PaymentStatus? p1 = global::Java.Lang.Object.GetObject<PaymentStatus> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPaymentProcessed (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_;
		/// <summary>
		/// Two object arguments in Java order, MessageAction then PaymentStatus. Neither needs a
		/// reference freed afterwards.
		/// </summary>
		public unsafe void OnPaymentProcessed (MessageAction? p0, PaymentStatus? p1)
		{
			if (id_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_ == IntPtr.Zero)
				id_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_ = JNIEnv.GetMethodID (class_ref, "onPaymentProcessed", "(Lcom/dortevik/messaging/core/MessageAction;Lcom/dortevik/messaging/core/PaymentStatus;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_, __args);
		}

		static Delegate? cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I;
#pragma warning disable 0169
		static Delegate GetOnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_IHandler ()
		{
			if (cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I == null)
				cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I);
			return cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I;
		}

		/// <summary>
		/// The count arrives as a plain int rather than a handle, so it passes through with no
		/// conversion.
		/// </summary>
		static void n_OnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IConversation? p0 = (IConversation?) global::Java.Lang.Object.GetObject<IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnUnreadCountChanged (p0!, p1);
		}
#pragma warning restore 0169

		IntPtr id_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I;
		public unsafe void OnUnreadCountChanged (IConversation? p0, int p1)
		{
			if (id_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I == IntPtr.Zero)
				id_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I = JNIEnv.GetMethodID (class_ref, "onUnreadCountChanged", "(Lcom/dortevik/messaging/core/Conversation;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I, __args);
		}

		static Delegate? cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_Z: one object handle in and a boolean back out. It is the only handler
		/// shape here with a return value.
		/// </summary>
		static Delegate GetShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_Handler ()
		{
			if (cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ == null)
				cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_);
			return cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_;
		}

		/// <summary>
		/// The only native handler that returns a value: the implementation's bool goes back to the
		/// Java caller as the method result.
		/// </summary>
		static bool n_ShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IConversationDelegate __this = global::Java.Lang.Object.GetObject<IConversationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			MessageAction? p0 = global::Java.Lang.Object.GetObject<MessageAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ShouldTriggerAction (p0!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_;
		public unsafe bool ShouldTriggerAction (MessageAction? p0)
		{
			if (id_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ == IntPtr.Zero)
				id_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ = JNIEnv.GetMethodID (class_ref, "shouldTriggerAction", "(Lcom/dortevik/messaging/core/MessageAction;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallBooleanMethod is used instead of CallVoidMethod because the Java method returns
			// a boolean, and that value becomes this method's result.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_, __args);
			return __ret;
		}

		/// <summary>
		/// Static readonly, so it is assigned during type initialization. That happens before any
		/// constructor can call Validate and read java_class_ref from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/ConversationDelegate", typeof (IConversationDelegateInvoker));
	}

}
