/*
 * Lets C# code subclass a Java adapter class that implements IConversationDelegate, so connection,
 * visibility, login, message, payment and unread-count callbacks raised in Java reach C#
 * overrides. Each callback works in two directions: Java calls a static n_ method through a
 * delegate cached in a cb_ field and handed out by the Get...Handler method named in that
 * callback's Register attribute, and the n_ method finds the managed peer and calls the public
 * virtual method. Calling a virtual method from C#, for example through base in an override, turns
 * the arguments into JNI handles and invokes the Java implementation. All Java lookups go through
 * the one static _members table, which caches the class and method IDs. An instance needs a Java
 * peer before any call, created by the parameterless constructor or wrapped by the handle
 * constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dortevik.Messaging.Core
{
	/// <summary>
	/// DoNotGenerateAcw means no Android callable wrapper is produced for this type, because the
	/// Java class already exists under this name; managed subclasses get their own wrappers that
	/// extend it, and those wrappers are what route Java calls into the n_ methods below.
	/// </summary>
	[Register("com/dortevik/messaging/core/ConversationDelegateAdapter", DoNotGenerateAcw=true)]
	public abstract class ConversationDelegateAdapter : global::Java.Lang.Object, global::Com.Dortevik.Messaging.Core.IConversationDelegate
	{
		/// <summary>
		/// Single member table shared by every instance and every method here; it resolves the Java
		/// class by this JNI name and caches method IDs keyed by the __id strings, so the name must
		/// match the Java class exactly or the first lookup fails.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dortevik/messaging/core/ConversationDelegateAdapter", typeof (ConversationDelegateAdapter));

		/// <summary>
		/// Raw jclass handle for other types in this assembly; it is the same handle ThresholdClass
		/// returns, read from the shared member table rather than looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; the transfer value says
		/// whether this wrapper takes over the passed reference or leaves it to the caller.
		/// </summary>
		protected ConversationDelegateAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/constructor[@name='ConversationDelegateAdapter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConversationDelegateAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI descriptor of the Java no-argument constructor; the member table finds the
			// constructor by this string.
			const string __id = "()V";

			// A non-zero handle here means a Java peer was already attached while the object was
			// being activated from Java, so creating a second Java object would leave two peers
			// for one managed object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passes the runtime type, not this class, so a subclass gets an instance of its
				// own Java wrapper class, whose overridden methods call back into C#; the returned
				// reference is local to the current JNI frame.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef hands the local reference to the wrapper, which takes ownership
				// of it, so it must not be deleted here as well.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object just allocated; it must follow SetHandle
				// because it works on this instance's handle.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onBrandMessengerConnectionStatusChanged; it stays null until a Java
		/// subclass registers its native methods and asks for the handler.
		/// </summary>
		static Delegate cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
#pragma warning disable 0169
		/// <summary>
		/// Named as a string in the Register attribute of OnBrandMessengerConnectionStatusChanged,
		/// so renaming this method without changing that string breaks native method registration
		/// for subclasses.
		/// </summary>
		static Delegate GetOnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_Handler ()
		{
			// Creates the delegate only on the first request; JNINativeWrapper.CreateDelegate
			// wraps n_ so that a managed exception thrown by an override is turned into a
			// Java-side exception instead of crossing JNI unhandled.
			if (cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ == null)
				cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_);
			return cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
		}

		/// <summary>
		/// Entry point Java calls with its environment pointer, the receiving object and the status
		/// reference, matching the delegate type used above: two pointers and one object reference,
		/// void return.
		/// </summary>
		static void n_OnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the references belong to the calling JNI frame; the ! assumes
			// a managed peer exists for the receiver and does no check.
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null arrives as a zero handle and gives a null p0, which is why the managed
			// parameter is nullable.
			global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so it reaches the subclass override; if the override calls base, the
			// method below forwards back to the Java adapter.
			__this.OnBrandMessengerConnectionStatusChanged (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onBrandMessengerConnectionStatusChanged' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.BrandMessengerConnectionStatus']]"
		[Register ("onBrandMessengerConnectionStatusChanged", "(Lcom/dortevik/messaging/core/BrandMessengerConnectionStatus;)V", "GetOnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_Handler")]
		public virtual unsafe void OnBrandMessengerConnectionStatusChanged (global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus? p0)
		{
			// Key used to find and cache the Java method: the Java method name, a dot, then the
			// JNI descriptor; it must match the Register attribute above or the lookup fails.
			const string __id = "onBrandMessengerConnectionStatusChanged.(Lcom/dortevik/messaging/core/BrandMessengerConnectionStatus;)V";
			try {
				// One JNI argument slot on the stack; it lives only for this call, so no heap
				// array is allocated for each callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to a zero handle, which Java receives as null; any other value passes
				// the wrapper's existing handle without making a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Dispatches under the threshold rule described on ThresholdType, so from a
				// subclass this runs the Java adapter's own implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0's wrapper alive until the Java call returns, so its handle cannot be
				// released while Java still reads it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onBrandMessengerHidden, filled on first request just like the status
		/// handler.
		/// </summary>
		static Delegate cb_onBrandMessengerHidden;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name in OnBrandMessengerHidden's Register attribute.
		/// </summary>
		static Delegate GetOnBrandMessengerHiddenHandler ()
		{
			// The delegate type here has only the environment and receiver pointers, matching a
			// Java method with no parameters and a void return.
			if (cb_onBrandMessengerHidden == null)
				cb_onBrandMessengerHidden = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBrandMessengerHidden);
			return cb_onBrandMessengerHidden;
		}

		/// <summary>
		/// No argument conversion is needed; the only work is finding the managed peer of the
		/// receiving object.
		/// </summary>
		static void n_OnBrandMessengerHidden (IntPtr jnienv, IntPtr native__this)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reaches a subclass override if there is one, otherwise the base method below, which
			// calls the Java adapter.
			__this.OnBrandMessengerHidden ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onBrandMessengerHidden' and count(parameter)=0]"
		[Register ("onBrandMessengerHidden", "()V", "GetOnBrandMessengerHiddenHandler")]
		public virtual unsafe void OnBrandMessengerHidden ()
		{
			// Descriptor ()V: no parameters and a void return.
			const string __id = "onBrandMessengerHidden.()V";
			try {
				// Passes a null argument pointer because the Java method takes no arguments, so no
				// stack slots are allocated.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onBrandMessengerShown; same pattern as the hidden callback.
		/// </summary>
		static Delegate cb_onBrandMessengerShown;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnBrandMessengerShown's Register attribute; the name and the attribute string
		/// must stay identical.
		/// </summary>
		static Delegate GetOnBrandMessengerShownHandler ()
		{
			// Created once; later registrations reuse the same delegate.
			if (cb_onBrandMessengerShown == null)
				cb_onBrandMessengerShown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBrandMessengerShown);
			return cb_onBrandMessengerShown;
		}

		/// <summary>
		/// Java entry for onBrandMessengerShown, with the same shape as the hidden entry point.
		/// </summary>
		static void n_OnBrandMessengerShown (IntPtr jnienv, IntPtr native__this)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch to the subclass; the base implementation forwards to Java.
			__this.OnBrandMessengerShown ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onBrandMessengerShown' and count(parameter)=0]"
		[Register ("onBrandMessengerShown", "()V", "GetOnBrandMessengerShownHandler")]
		public virtual unsafe void OnBrandMessengerShown ()
		{
			// Java name and descriptor together form the cache key in _members.
			const string __id = "onBrandMessengerShown.()V";
			try {
				// No argument array because there are no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onCardSummaryLoaded.
		/// </summary>
		static Delegate cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from the Register attribute of OnCardSummaryLoaded.
		/// </summary>
		static Delegate GetOnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_Handler ()
		{
			// One object-reference parameter, so the same delegate shape as the connection status
			// callback.
			if (cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ == null)
				cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_);
			return cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_;
		}

		/// <summary>
		/// Java entry point; native_p0 is the CardSummary reference, valid only for the duration of
		/// this call.
		/// </summary>
		static void n_OnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer without taking over the JNI reference.
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the CardSummary reference; a zero handle gives null.
			global::Com.Dortevik.Messaging.Core.CardSummary? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.CardSummary> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Hands the wrapped summary to the virtual method, which a subclass overrides.
			__this.OnCardSummaryLoaded (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onCardSummaryLoaded' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.CardSummary']]"
		[Register ("onCardSummaryLoaded", "(Lcom/dortevik/messaging/core/CardSummary;)V", "GetOnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_Handler")]
		public virtual unsafe void OnCardSummaryLoaded (global::Com.Dortevik.Messaging.Core.CardSummary? p0)
		{
			// Descriptor for a single CardSummary parameter and a void return.
			const string __id = "onCardSummaryLoaded.(Lcom/dortevik/messaging/core/CardSummary;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Uses the wrapper's existing handle; null becomes a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the CardSummary wrapper until Java has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onConversationEventReceived.
		/// </summary>
		static Delegate cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in OnConversationEventReceived's Register attribute.
		/// </summary>
		static Delegate GetOnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_Handler ()
		{
			// Lazily wraps n_ so exceptions are marshalled back to Java.
			if (cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ == null)
				cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_);
			return cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_;
		}

		/// <summary>
		/// Java entry; native_p0 is the ConversationEvent reference.
		/// </summary>
		static void n_OnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The receiver must already have a managed peer; the ! does no check.
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the event reference without owning it; null when Java passes null.
			global::Com.Dortevik.Messaging.Core.ConversationEvent? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the event to the subclass override.
			__this.OnConversationEventReceived (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onConversationEventReceived' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.ConversationEvent']]"
		[Register ("onConversationEventReceived", "(Lcom/dortevik/messaging/core/ConversationEvent;)V", "GetOnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_Handler")]
		public virtual unsafe void OnConversationEventReceived (global::Com.Dortevik.Messaging.Core.ConversationEvent? p0)
		{
			// Must match the Java method name and descriptor exactly, as with every __id here.
			const string __id = "onConversationEventReceived.(Lcom/dortevik/messaging/core/ConversationEvent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null event maps to a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the event wrapper alive through the Java call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onConversationsListUpdated, the only callback here whose single
		/// argument is a list.
		/// </summary>
		static Delegate cb_onConversationsListUpdated_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnConversationsListUpdated's Register attribute.
		/// </summary>
		static Delegate GetOnConversationsListUpdated_Ljava_util_List_Handler ()
		{
			// Same one-reference delegate shape; the list arrives as an ordinary object reference.
			if (cb_onConversationsListUpdated_Ljava_util_List_ == null)
				cb_onConversationsListUpdated_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationsListUpdated_Ljava_util_List_);
			return cb_onConversationsListUpdated_Ljava_util_List_;
		}

		/// <summary>
		/// Java entry; native_p0 is a java.util.List reference.
		/// </summary>
		static void n_OnConversationsListUpdated_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list as an IList of IConversation without copying its contents into a
			// new managed list and without taking over the reference.
			global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.IConversation>? p0 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.IConversation>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning and does no check, so whatever
			// FromJniHandle returned is passed on, including a null.
			__this.OnConversationsListUpdated (p0!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onConversationsListUpdated' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dortevik.messaging.core.IConversation&gt;']]"
		[Register ("onConversationsListUpdated", "(Ljava/util/List;)V", "GetOnConversationsListUpdated_Ljava_util_List_Handler")]
		public virtual unsafe void OnConversationsListUpdated (global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.IConversation> p0)
		{
			// JNI descriptor uses the raw java/util/List type, because generic type arguments do
			// not appear in JNI descriptors.
			const string __id = "onConversationsListUpdated.(Ljava/util/List;)V";
			// Produces a local Java reference for the managed list; it is made before the try, so
			// the finally only deletes a handle that was actually obtained.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.IConversation>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The list handle goes in the single argument slot.
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference at once, since local references are limited per JNI
				// frame and repeated callbacks would otherwise pile them up until the frame
				// returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed list alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onInitializationStatusChanged.
		/// </summary>
		static Delegate cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by string in OnInitializationStatusChanged's Register attribute.
		/// </summary>
		static Delegate GetOnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_Handler ()
		{
			// Built once; every later registration returns the cached delegate.
			if (cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ == null)
				cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_);
			return cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_;
		}

		/// <summary>
		/// Java entry; native_p0 is the InitializationStatus reference.
		/// </summary>
		static void n_OnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Peer lookup without taking over the receiver reference.
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives a null status.
			global::Com.Dortevik.Messaging.Core.InitializationStatus? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.InitializationStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the status to the subclass override.
			__this.OnInitializationStatusChanged (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onInitializationStatusChanged' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.InitializationStatus']]"
		[Register ("onInitializationStatusChanged", "(Lcom/dortevik/messaging/core/InitializationStatus;)V", "GetOnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_Handler")]
		public virtual unsafe void OnInitializationStatusChanged (global::Com.Dortevik.Messaging.Core.InitializationStatus? p0)
		{
			// Descriptor for one InitializationStatus parameter and a void return.
			const string __id = "onInitializationStatusChanged.(Lcom/dortevik/messaging/core/InitializationStatus;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null status becomes a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the status wrapper alive until Java returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onLoginComplete.
		/// </summary>
		static Delegate cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnLoginComplete's Register attribute.
		/// </summary>
		static Delegate GetOnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_Handler ()
		{
			// Created on first use, with the one-reference delegate shape.
			if (cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ == null)
				cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_);
			return cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_;
		}

		/// <summary>
		/// Java entry; native_p0 is the LoginResult reference.
		/// </summary>
		static void n_OnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the result without owning it; null when Java passes null.
			global::Com.Dortevik.Messaging.Core.LoginResult? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.LoginResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the login result to the override.
			__this.OnLoginComplete (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onLoginComplete' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.LoginResult']]"
		[Register ("onLoginComplete", "(Lcom/dortevik/messaging/core/LoginResult;)V", "GetOnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_Handler")]
		public virtual unsafe void OnLoginComplete (global::Com.Dortevik.Messaging.Core.LoginResult? p0)
		{
			// Lookup key for onLoginComplete in the member cache.
			const string __id = "onLoginComplete.(Lcom/dortevik/messaging/core/LoginResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null result becomes a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the result wrapper until the call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onLogoutComplete; same pattern as the login callback.
		/// </summary>
		static Delegate cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnLogoutComplete's Register attribute.
		/// </summary>
		static Delegate GetOnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_Handler ()
		{
			// Created once, then reused.
			if (cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ == null)
				cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_);
			return cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_;
		}

		/// <summary>
		/// Java entry; native_p0 is the LogoutResult reference.
		/// </summary>
		static void n_OnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the result without owning it; null when Java passes null.
			global::Com.Dortevik.Messaging.Core.LogoutResult? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.LogoutResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the logout result to the override.
			__this.OnLogoutComplete (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onLogoutComplete' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.LogoutResult']]"
		[Register ("onLogoutComplete", "(Lcom/dortevik/messaging/core/LogoutResult;)V", "GetOnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_Handler")]
		public virtual unsafe void OnLogoutComplete (global::Com.Dortevik.Messaging.Core.LogoutResult? p0)
		{
			// Descriptor for one LogoutResult parameter and a void return.
			const string __id = "onLogoutComplete.(Lcom/dortevik/messaging/core/LogoutResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null result becomes a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper alive through the Java call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for onMessageSent, the first callback here with two object parameters.
		/// </summary>
		static Delegate cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnMessageSent's Register attribute.
		/// </summary>
		static Delegate GetOnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_Handler ()
		{
			// This delegate shape takes two object references after the environment and receiver
			// pointers, matching the two parameters of n_ below.
			if (cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ == null)
				cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_);
			return cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_;
		}

		/// <summary>
		/// Java entry with the Message reference first and the MessageUploadStatus reference
		/// second, in descriptor order.
		/// </summary>
		static void n_OnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the message; null when Java passes null.
			global::Com.Dortevik.Messaging.Core.Message? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the upload status on its own, so either argument can be null independently of
			// the other.
			global::Com.Dortevik.Messaging.Core.MessageUploadStatus? p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageUploadStatus> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Arguments keep their Java order when passed to the override.
			__this.OnMessageSent (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onMessageSent' and count(parameter)=2 and parameter[1][@type='com.dortevik.messaging.core.Message'] and parameter[2][@type='com.dortevik.messaging.core.MessageUploadStatus']]"
		[Register ("onMessageSent", "(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/MessageUploadStatus;)V", "GetOnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_Handler")]
		public virtual unsafe void OnMessageSent (global::Com.Dortevik.Messaging.Core.Message? p0, global::Com.Dortevik.Messaging.Core.MessageUploadStatus? p1)
		{
			// Descriptor lists Message then MessageUploadStatus; the argument slots below must
			// follow the same order.
			const string __id = "onMessageSent.(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/MessageUploadStatus;)V";
			try {
				// Two stack slots, one for each object argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 holds the message handle, or zero for null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Slot 1 holds the status handle, or zero for null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive, since Java reads both handles during the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for onMessagesReceived.
		/// </summary>
		static Delegate cb_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnMessagesReceived's Register attribute.
		/// </summary>
		static Delegate GetOnMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler ()
		{
			// Two-reference delegate shape: the conversation and the message list.
			if (cb_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ == null)
				cb_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_);
			return cb_onMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
		}

		/// <summary>
		/// Java entry; native_p0 is the conversation and native_p1 a java.util.List of messages.
		/// </summary>
		static void n_OnMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The JNI descriptor names the concrete Conversation class, while this side wraps the
			// reference through the IConversation interface.
			global::Com.Dortevik.Messaging.Core.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java message list as an IList of Message without taking over the
			// reference.
			global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message>? p1 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			// The ! performs no check, so a null list is passed through unchanged.
			__this.OnMessagesReceived (p0, p1!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onMessagesReceived' and count(parameter)=2 and parameter[1][@type='com.dortevik.messaging.core.Conversation'] and parameter[2][@type='java.util.List&lt;com.dortevik.messaging.core.Message&gt;']]"
		[Register ("onMessagesReceived", "(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V", "GetOnMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler")]
		public virtual unsafe void OnMessagesReceived (global::Com.Dortevik.Messaging.Core.IConversation p0, global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message> p1)
		{
			// Descriptor names the Conversation class and a raw java.util.List, in that order.
			const string __id = "onMessagesReceived.(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V";
			// Local Java handle for the managed message list, created before the try so the
			// finally only deletes a real handle.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The conversation goes in slot 0 as its wrapper's handle, or zero for null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Slot 1 holds the list handle created above.
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local list reference so repeated calls do not fill the local
				// reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the conversation wrapper alive during the call.
				GC.KeepAlive (p0);
				// Keeps the managed list alive too, so the reference built from it stays valid
				// while Java uses it.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for onMessagesReset; its shape and marshalling match onMessagesReceived.
		/// </summary>
		static Delegate cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnMessagesReset's Register attribute.
		/// </summary>
		static Delegate GetOnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler ()
		{
			// Two-reference delegate, created on first request.
			if (cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ == null)
				cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_);
			return cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
		}

		/// <summary>
		/// Java entry with the conversation and the replacement message list.
		/// </summary>
		static void n_OnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the conversation through the IConversation interface; null when Java passes
			// null.
			global::Com.Dortevik.Messaging.Core.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the message list without taking over the reference.
			global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message>? p1 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			// The ! does no check; a null list reaches the override unchanged.
			__this.OnMessagesReset (p0, p1!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onMessagesReset' and count(parameter)=2 and parameter[1][@type='com.dortevik.messaging.core.Conversation'] and parameter[2][@type='java.util.List&lt;com.dortevik.messaging.core.Message&gt;']]"
		[Register ("onMessagesReset", "(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V", "GetOnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler")]
		public virtual unsafe void OnMessagesReset (global::Com.Dortevik.Messaging.Core.IConversation p0, global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message> p1)
		{
			// Descriptor identical in shape to onMessagesReceived, only the method name differs.
			const string __id = "onMessagesReset.(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V";
			// Builds the local list handle before the try so that the cleanup only sees a handle
			// that exists.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Conversation handle, or zero for null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// List handle in the second slot.
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the local list reference once the call is over.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the conversation wrapper alive during the call.
				GC.KeepAlive (p0);
				// Keeps the managed list alive during the call.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for onPaymentProcessed.
		/// </summary>
		static Delegate cb_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnPaymentProcessed's Register attribute.
		/// </summary>
		static Delegate GetOnPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_Handler ()
		{
			// Two-reference delegate: the action, then the payment status.
			if (cb_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_ == null)
				cb_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_);
			return cb_onPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_;
		}

		/// <summary>
		/// Java entry; native_p0 is a MessageAction and native_p1 a PaymentStatus.
		/// </summary>
		static void n_OnPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the action; null when Java passes null.
			global::Com.Dortevik.Messaging.Core.MessageAction? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the payment status on its own, so either argument may be null.
			global::Com.Dortevik.Messaging.Core.PaymentStatus? p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.PaymentStatus> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Forwards both arguments in Java order.
			__this.OnPaymentProcessed (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onPaymentProcessed' and count(parameter)=2 and parameter[1][@type='com.dortevik.messaging.core.MessageAction'] and parameter[2][@type='com.dortevik.messaging.core.PaymentStatus']]"
		[Register ("onPaymentProcessed", "(Lcom/dortevik/messaging/core/MessageAction;Lcom/dortevik/messaging/core/PaymentStatus;)V", "GetOnPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_Handler")]
		public virtual unsafe void OnPaymentProcessed (global::Com.Dortevik.Messaging.Core.MessageAction? p0, global::Com.Dortevik.Messaging.Core.PaymentStatus? p1)
		{
			// Descriptor lists MessageAction then PaymentStatus; the slot order below follows it.
			const string __id = "onPaymentProcessed.(Lcom/dortevik/messaging/core/MessageAction;Lcom/dortevik/messaging/core/PaymentStatus;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Action handle, or zero for null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Status handle, or zero for null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the action wrapper alive until Java returns.
				GC.KeepAlive (p0);
				// Keeps the status wrapper alive until Java returns.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for onUnreadCountChanged.
		/// </summary>
		static Delegate cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnUnreadCountChanged's Register attribute.
		/// </summary>
		static Delegate GetOnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_IHandler ()
		{
			// This delegate takes one object reference and one 32-bit integer after the two
			// pointers, matching n_ below.
			if (cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I == null)
				cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I);
			return cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I;
		}

		/// <summary>
		/// The count arrives as a plain int, so only the conversation needs wrapping.
		/// </summary>
		static void n_OnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the conversation through IConversation; null when Java passes null.
			global::Com.Dortevik.Messaging.Core.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The count is passed on unchanged; for example 3 in Java arrives as 3 here.
			__this.OnUnreadCountChanged (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='onUnreadCountChanged' and count(parameter)=2 and parameter[1][@type='com.dortevik.messaging.core.Conversation'] and parameter[2][@type='int']]"
		[Register ("onUnreadCountChanged", "(Lcom/dortevik/messaging/core/Conversation;I)V", "GetOnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_IHandler")]
		public virtual unsafe void OnUnreadCountChanged (global::Com.Dortevik.Messaging.Core.IConversation p0, int p1)
		{
			const string __id = "onUnreadCountChanged.(Lcom/dortevik/messaging/core/Conversation;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int is stored by value in the argument slot; no handle or reference is made
				// for it.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the conversation is kept alive; the int needs no lifetime handling.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for shouldTriggerAction, the only callback here that returns a value.
		/// </summary>
		static Delegate cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_;
#pragma warning disable 0169
		/// <summary>
		/// Named in ShouldTriggerAction's Register attribute.
		/// </summary>
		static Delegate GetShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_Handler ()
		{
			// This delegate shape returns a JNI boolean instead of void, matching the bool return
			// of n_.
			if (cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ == null)
				cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_);
			return cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_;
		}

		/// <summary>
		/// Returns to Java the boolean produced by the override.
		/// </summary>
		static bool n_ShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ConversationDelegateAdapter __this = global::Java.Lang.Object.GetObject<ConversationDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the action; null when Java passes null.
			global::Com.Dortevik.Messaging.Core.MessageAction? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The subclass override decides the result; without an override, the base method asks
			// the Java adapter.
			bool __ret = __this.ShouldTriggerAction (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/method[@name='shouldTriggerAction' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.MessageAction']]"
		[Register ("shouldTriggerAction", "(Lcom/dortevik/messaging/core/MessageAction;)Z", "GetShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_Handler")]
		public virtual unsafe bool ShouldTriggerAction (global::Com.Dortevik.Messaging.Core.MessageAction? p0)
		{
			// The trailing Z in the descriptor marks a boolean return, which is why
			// InvokeVirtualBooleanMethod is used below.
			const string __id = "shouldTriggerAction.(Lcom/dortevik/messaging/core/MessageAction;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java adapter's implementation and reads its boolean result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				// The return happens inside the try, so the finally still runs and keeps p0 alive
				// until the value is back.
				return __rm;
			} finally {
				// Keeps the action wrapper alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Holds the Java class's INTEGRATOR_DELEGATE field as a C# const; const values are copied
		/// into calling assemblies at build time, so changing it here does not reach callers until
		/// they are rebuilt.
		/// </summary>
		public static class InterfaceConsts {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationDelegateAdapter']/field[@name='INTEGRATOR_DELEGATE']"
			[Register ("INTEGRATOR_DELEGATE")]
			public const int IntegratorDelegate = (int) 0;
		}
	}
}
