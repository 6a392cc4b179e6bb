/*
 * Connects a Java activity class to managed code in both directions. Java calls into managed code
 * through a static n_ method. Its JNI delegate is built once by a Get...Handler method and cached
 * in a cb_ field. The n_ method finds the managed peer for the Java this, wraps each reference
 * argument without taking ownership, and calls the public virtual method. Unless overridden, that
 * virtual method packs its arguments into a stack-allocated JniArgumentValue block and calls the
 * Java method through _members, keeping argument wrappers alive with GC.KeepAlive and deleting any
 * list reference it created once the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.UI
{
    /// <summary>
    /// Binding for the Java class com/dortevik/messaging/ui/ConversationActivity. DoNotGenerateAcw is
    /// set because the Java class already exists in the jar, while a managed subclass still gets
    /// its own generated wrapper. Every Java callback of the implemented delegate and fragment
    /// listener interfaces arrives through an n_ method and then the matching virtual method. A
    /// subclass receives events by overriding and keeps the Java behaviour by calling base.
    /// </summary>
    [global::Android.Runtime.Register("com/dortevik/messaging/ui/ConversationActivity", DoNotGenerateAcw = true)]
    public class ConversationActivity : global::AndroidX.AppCompat.App.AppCompatActivity, global::Com.Dortevik.Messaging.Core.IConversationDelegate, global::Com.Dortevik.Messaging.UI.Fragment.FormFragment.IFormFragmentListener, global::Com.Dortevik.Messaging.UI.Fragment.ShaderFragment.IShaderFragmentListener, global::Com.Dortevik.Messaging.UI.Fragment.StripeFragment.IStripeFragmentListener, global::Com.Dortevik.Messaging.UI.Fragment.WebviewFragment.IWebviewFragmentListener
    {
        /// <summary>
        /// Holds the JNI class reference for this Java class and caches each method ID the first
        /// time a "name.(descriptor)return" key is used. Every call below goes through this one
        /// static instance, so a key that does not match the Java method exactly fails at its first
        /// use, not when the type loads.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dortevik/messaging/ui/ConversationActivity", typeof (ConversationActivity));

        /// <summary>
        /// The new modifier hides the base class's class_ref, so code asking this type for its
        /// jclass gets this Java class and not the AppCompatActivity one. The handle is borrowed
        /// from _members and must not be deleted by callers.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Names the Java class whose implementations the binding methods should reach. When the
        /// instance is a managed subclass, calls are made against this class rather than dispatched
        /// virtually, so they do not bounce back into the subclass override.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns ConversationActivity itself, not GetType(). Comparing an instance's runtime type
        /// with this value is how a managed subclass is told apart from a plain wrapper when
        /// choosing virtual or non-virtual calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Hands the shared static cache to the runtime. Managed subclasses that declare no members
        /// of their own use this same instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Used by the runtime when a Java instance of this class reaches managed code with no live
        /// peer, for example as native__this in the n_ methods. transfer says whether the new
        /// wrapper takes over javaReference. A managed subclass that can be wrapped this way needs
        /// a constructor of the same shape.
        /// </summary>
        protected ConversationActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.ui']/class[@name='ConversationActivity']/constructor[@name='ConversationActivity' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ConversationActivity () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // When Java created the object first and is now building its managed peer, the handle
            // is already set before this body runs. Returning here keeps a second Java instance
            // from being created for the same peer.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try {

                // Passing GetType() instead of typeof(ConversationActivity) gives a managed
                // subclass an instance of its own Java peer class. That peer class is what routes
                // Java callbacks back to the overrides.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // With TransferLocalRef, the wrapper takes over the local reference from
                // StartCreateInstance and keeps its own reference instead, so nothing is deleted
                // here. This comes before FinishCreateInstance because the Java constructor may
                // already call listener methods, and those callbacks find this instance only
                // through the registered handle.
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Completes creation for the ()V constructor. The signature must match the one
                // given to StartCreateInstance.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }



        /// <summary>
        /// Static factory bound to Java's builder(). It needs no activity instance, so it can be
        /// called before any ConversationActivity exists.
        /// </summary>
        [global::Android.Runtime.Register ("builder", "()Lcom/dortevik/messaging/ui/ConversationActivityBuilder;", "")]
        public static unsafe global::Com.Dortevik.Messaging.UI.ConversationActivityBuilder Builder ()
        {
            try {
                // The argument pointer is null because builder() takes no parameters.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("builder.()Lcom/dortevik/messaging/ui/ConversationActivityBuilder;", null);
                // With TransferLocalRef, GetObject takes ownership of the returned local reference
                // and yields the registered managed wrapper for that Java object, or a new one.
                // The ! only silences the nullable warning: a null Java result still comes back as
                // null.
                return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.UI.ConversationActivityBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Cache for the JNI delegate of onBrandMessengerConnectionStatusChanged. It stays null
        /// until the runtime first registers this callback for a managed subclass. Because the
        /// field is static, the delegate stays reachable for as long as Java may call it.
        /// </summary>
        static Delegate? cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
#pragma warning disable 0169
        /// <summary>
        /// The third string of the Register attribute on OnBrandMessengerConnectionStatusChanged
        /// names this method. The runtime finds it by that string, so a rename here must be made
        /// there too, or overrides stop receiving the callback.
        /// </summary>
        static Delegate GetOnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_Handler ()
        {
            // CreateDelegate wraps the n_ method so that an exception thrown in a managed override
            // is handled by the runtime instead of unwinding through the JNI frame. The cast type
            // spells the native shape: PP for the JNIEnv and this pointers, then one letter per
            // argument (L an object reference), then the return after the underscore (V void).
            if (cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ == null)
                cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_);
            return cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
        }

        /// <summary>
        /// Java enters here for onBrandMessengerConnectionStatusChanged. native__this and native_p0
        /// are local references owned by the calling JNI frame and are only valid during this call.
        /// </summary>
        static void n_OnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves native__this with the JNI frame. The lookup returns the peer
            // already registered for that Java object, which for a managed subclass is the
            // subclass instance itself.
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java null arrives as a zero handle and becomes a null p0, which the virtual method
            // accepts.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
            // This is a virtual call, so a subclass override runs here, and the base
            // implementation below forwards to Java.
            __this.OnBrandMessengerConnectionStatusChanged (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The attribute ties this method to the Java name and descriptor and names the handler
        /// getter. All three strings must match the Java class and
        /// GetOnBrandMessengerConnectionStatusChanged_..._Handler exactly.
        /// </summary>
        [global::Android.Runtime.Register ("onBrandMessengerConnectionStatusChanged", "(Lcom/dortevik/messaging/core/BrandMessengerConnectionStatus;)V", "GetOnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_Handler")]
        public virtual unsafe void OnBrandMessengerConnectionStatusChanged (global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus? p0)
        {
            try {
                // The argument block is sized to the one parameter and lives on this call's stack,
                // so it needs no freeing.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Java receives null when p0 is null. Otherwise the wrapper's existing handle is
                // passed and no new reference is created.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // For a managed subclass, _members calls the Java method non-virtually so the Java
                // implementation runs instead of re-entering the override. On a plain wrapper the
                // call is virtual, so a Java subclass still gets its own version.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onBrandMessengerConnectionStatusChanged.(Lcom/dortevik/messaging/core/BrandMessengerConnectionStatus;)V", this, __args);
            } finally {
                // Keeps p0's wrapper reachable until the Java call returns. Without it the wrapper
                // could be collected mid-call and its reference released while Java still holds
                // the handle.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Same lazily filled cache, here for the argument-free onBrandMessengerHidden.
        /// </summary>
        static Delegate? cb_onBrandMessengerHidden;
#pragma warning disable 0169
        static Delegate GetOnBrandMessengerHiddenHandler ()
        {
            // _JniMarshal_PP_V carries only the JNIEnv and this pointers and returns void,
            // matching the ()V descriptor.
            if (cb_onBrandMessengerHidden == null)
                cb_onBrandMessengerHidden = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBrandMessengerHidden);
            return cb_onBrandMessengerHidden;
        }

        /// <summary>
        /// There are no arguments to wrap, so the only step is the peer lookup before dispatching
        /// to the virtual method.
        /// </summary>
        static void n_OnBrandMessengerHidden (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnBrandMessengerHidden ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onBrandMessengerHidden", "()V", "GetOnBrandMessengerHiddenHandler")]
        public virtual unsafe void OnBrandMessengerHidden ()
        {
            try {
                // The argument pointer is null because the Java method takes no parameters. No
                // KeepAlive is needed because no wrapper handle is handed to Java.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onBrandMessengerHidden.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for onBrandMessengerShown, filled by GetOnBrandMessengerShownHandler the
        /// first time the runtime asks for it.
        /// </summary>
        static Delegate? cb_onBrandMessengerShown;
#pragma warning disable 0169
        static Delegate GetOnBrandMessengerShownHandler ()
        {
            if (cb_onBrandMessengerShown == null)
                cb_onBrandMessengerShown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBrandMessengerShown);
            return cb_onBrandMessengerShown;
        }

        /// <summary>
        /// Java entry for onBrandMessengerShown; it resolves the peer and calls the overridable
        /// method.
        /// </summary>
        static void n_OnBrandMessengerShown (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnBrandMessengerShown ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onBrandMessengerShown", "()V", "GetOnBrandMessengerShownHandler")]
        public virtual unsafe void OnBrandMessengerShown ()
        {
            try {
                // The base behaviour is simply the Java method. An override that skips base
                // replaces it entirely.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onBrandMessengerShown.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the onCardSummaryLoaded delegate, which uses the same single-reference
        /// marshalling shape as the connection-status callback.
        /// </summary>
        static Delegate? cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_;
#pragma warning disable 0169
        static Delegate GetOnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_Handler ()
        {
            if (cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ == null)
                cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_);
            return cb_onCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_;
        }

        /// <summary>
        /// native_p0 is the CardSummary reference from Java and is valid only until this method
        /// returns.
        /// </summary>
        static void n_OnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject reuses the registered wrapper for this CardSummary when one is live;
            // otherwise it builds a new one around the handle without owning it.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.CardSummary> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnCardSummaryLoaded (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The descriptor names the Java class com/dortevik/messaging/core/CardSummary, which must
        /// be the Java type of any non-null p0.
        /// </summary>
        [global::Android.Runtime.Register ("onCardSummaryLoaded", "(Lcom/dortevik/messaging/core/CardSummary;)V", "GetOnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_Handler")]
        public virtual unsafe void OnCardSummaryLoaded (global::Com.Dortevik.Messaging.Core.CardSummary? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onCardSummaryLoaded.(Lcom/dortevik/messaging/core/CardSummary;)V", this, __args);
            } finally {
                // Holds the CardSummary wrapper until the Java call is done, so its reference
                // cannot be released by a finalizer meanwhile.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for the onConversationEventReceived delegate.
        /// </summary>
        static Delegate? cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_;
#pragma warning disable 0169
        static Delegate GetOnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_Handler ()
        {
            if (cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ == null)
                cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_);
            return cb_onConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_;
        }

        static void n_OnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The ConversationEvent wrapper is obtained without ownership. Keeping it beyond this
            // call relies on the wrapper's own reference, not on native_p0.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnConversationEventReceived (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Bound to onConversationEventReceived(ConversationEvent)V. Overrides receive each event
        /// here before, or instead of, the Java handling.
        /// </summary>
        [global::Android.Runtime.Register ("onConversationEventReceived", "(Lcom/dortevik/messaging/core/ConversationEvent;)V", "GetOnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_Handler")]
        public virtual unsafe void OnConversationEventReceived (global::Com.Dortevik.Messaging.Core.ConversationEvent? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null event is forwarded to Java as a null reference rather than being rejected
                // in managed code.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onConversationEventReceived.(Lcom/dortevik/messaging/core/ConversationEvent;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for the onConversationsListUpdated delegate.
        /// </summary>
        static Delegate? cb_onConversationsListUpdated_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetOnConversationsListUpdated_Ljava_util_List_Handler ()
        {
            if (cb_onConversationsListUpdated_Ljava_util_List_ == null)
                cb_onConversationsListUpdated_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationsListUpdated_Ljava_util_List_);
            return cb_onConversationsListUpdated_Ljava_util_List_;
        }

        /// <summary>
        /// The single argument is a java.util.List, so it goes through the list helper below rather
        /// than GetObject.
        /// </summary>
        static void n_OnConversationsListUpdated_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle presents the Java list as IList<IConversation> without taking
            // ownership of native_p0. The element type comes from this binding, because the raw
            // List in the descriptor carries none.
            var p0 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.IConversation>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnConversationsListUpdated (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The managed signature takes IList&lt;IConversation&gt;, while Java sees a raw
        /// java.util.List.
        /// </summary>
        [global::Android.Runtime.Register ("onConversationsListUpdated", "(Ljava/util/List;)V", "GetOnConversationsListUpdated_Ljava_util_List_Handler")]
        public virtual unsafe void OnConversationsListUpdated (global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.IConversation>? p0)
        {
            // ToLocalJniHandle yields a local reference for the list, or zero for null. It runs
            // before the try so that the finally block only deletes a reference that was actually
            // obtained.
            var native_p0 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.IConversation>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Unlike the object parameters, the list is passed as the new local handle, not
                // through a wrapper's Handle.
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onConversationsListUpdated.(Ljava/util/List;)V", this, __args);
            } finally {
                // This method owns the local reference and deletes it whether the call returned or
                // threw. Otherwise repeated updates would fill the thread's JNI local reference
                // table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                // Keeps the caller's list reachable for the duration of the call, as with the
                // object arguments.
                global::System.GC.KeepAlive (p0);
            }
        }

        static Delegate? cb_onFormComplete;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter for onFormComplete, named by the Register attribute below; it creates the
        /// delegate only once.
        /// </summary>
        static Delegate GetOnFormCompleteHandler ()
        {
            if (cb_onFormComplete == null)
                cb_onFormComplete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFormComplete);
            return cb_onFormComplete;
        }

        static void n_OnFormComplete (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // onFormComplete takes no arguments, so the override is called directly after the peer
            // lookup.
            __this.OnFormComplete ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onFormComplete", "()V", "GetOnFormCompleteHandler")]
        public virtual unsafe void OnFormComplete ()
        {
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onFormComplete.()V", this, null);
            } finally {
            }
        }

        static Delegate? cb_onFormFragmentClose_Lcom_dortevik_messaging_core_Message_;
#pragma warning disable 0169
        static Delegate GetOnFormFragmentClose_Lcom_dortevik_messaging_core_Message_Handler ()
        {
            if (cb_onFormFragmentClose_Lcom_dortevik_messaging_core_Message_ == null)
                cb_onFormFragmentClose_Lcom_dortevik_messaging_core_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFormFragmentClose_Lcom_dortevik_messaging_core_Message_);
            return cb_onFormFragmentClose_Lcom_dortevik_messaging_core_Message_;
        }

        /// <summary>
        /// Java entry for onFormFragmentClose, which hands over the Message that came with the
        /// closing form fragment, possibly null.
        /// </summary>
        static void n_OnFormFragmentClose_Lcom_dortevik_messaging_core_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Message wrapper does not own native_p0, which the JNI frame frees after return.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnFormFragmentClose (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.ui']/class[@name='ConversationActivity']/method[@name='onFormFragmentClose' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.Message']]"
        [global::Android.Runtime.Register ("onFormFragmentClose", "(Lcom/dortevik/messaging/core/Message;)V", "GetOnFormFragmentClose_Lcom_dortevik_messaging_core_Message_Handler")]
        public virtual unsafe void OnFormFragmentClose (global::Com.Dortevik.Messaging.Core.Message? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The handle is read once here. GC.KeepAlive in the finally block ensures it is
                // still valid while Java uses it.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Reaches the Java onFormFragmentClose, virtually or non-virtually as decided for
                // the other callbacks.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onFormFragmentClose.(Lcom/dortevik/messaging/core/Message;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for onFormFragmentShown, a no-argument callback like onFormComplete.
        /// </summary>
        static Delegate? cb_onFormFragmentShown;
#pragma warning disable 0169
        static Delegate GetOnFormFragmentShownHandler ()
        {
            if (cb_onFormFragmentShown == null)
                cb_onFormFragmentShown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFormFragmentShown);
            return cb_onFormFragmentShown;
        }

        static void n_OnFormFragmentShown (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnFormFragmentShown ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onFormFragmentShown", "()V", "GetOnFormFragmentShownHandler")]
        public virtual unsafe void OnFormFragmentShown ()
        {
            try {
                // Runs the Java onFormFragmentShown. An override should call base if the Java
                // handling is still wanted.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onFormFragmentShown.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the onInitializationStatusChanged delegate.
        /// </summary>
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
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The InitializationStatus argument is wrapped without ownership. A null status
            // reaches the override as null.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.InitializationStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnInitializationStatusChanged (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The descriptor's argument type, com/dortevik/messaging/core/InitializationStatus, must
        /// match the Java declaration exactly, or the method lookup fails on first call.
        /// </summary>
        [global::Android.Runtime.Register ("onInitializationStatusChanged", "(Lcom/dortevik/messaging/core/InitializationStatus;)V", "GetOnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_Handler")]
        public virtual unsafe void OnInitializationStatusChanged (global::Com.Dortevik.Messaging.Core.InitializationStatus? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Passes the status on to Java. The single-element argument block matches the one
                // parameter in the descriptor.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onInitializationStatusChanged.(Lcom/dortevik/messaging/core/InitializationStatus;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for the onLoginComplete delegate, filled on first request from the runtime.
        /// </summary>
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
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the LoginResult that Java passed. The wrapper may be one already registered
            // for the same Java object.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.LoginResult> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnLoginComplete (p0);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onLoginComplete", "(Lcom/dortevik/messaging/core/LoginResult;)V", "GetOnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_Handler")]
        public virtual unsafe void OnLoginComplete (global::Com.Dortevik.Messaging.Core.LoginResult? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Forwards the LoginResult to the Java onLoginComplete, with a null result sent as
                // a null reference.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onLoginComplete.(Lcom/dortevik/messaging/core/LoginResult;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for the onLogoutComplete delegate.
        /// </summary>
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
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the LogoutResult without taking ownership, as with the login result.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.LogoutResult> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnLogoutComplete (p0);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onLogoutComplete", "(Lcom/dortevik/messaging/core/LogoutResult;)V", "GetOnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_Handler")]
        public virtual unsafe void OnLogoutComplete (global::Com.Dortevik.Messaging.Core.LogoutResult? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Forwards the LogoutResult to the Java onLogoutComplete.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onLogoutComplete.(Lcom/dortevik/messaging/core/LogoutResult;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for onMessageSent, the first callback here with two object arguments.
        /// </summary>
        static Delegate? cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_;
#pragma warning disable 0169
        static Delegate GetOnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_Handler ()
        {
            // _JniMarshal_PPLL_V adds a second L, because this delegate receives two object
            // references after the environment and this pointers.
            if (cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ == null)
                cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_);
            return cb_onMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_;
        }

        /// <summary>
        /// native_p0 is the Message and native_p1 its MessageUploadStatus. Both are frame-owned
        /// local references.
        /// </summary>
        static void n_OnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Message> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Each argument is wrapped separately, so either one may be null independently of the
            // other.
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageUploadStatus> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnMessageSent (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// The descriptor lists Message before MessageUploadStatus. The argument block below must
        /// follow the same order.
        /// </summary>
        [global::Android.Runtime.Register ("onMessageSent", "(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/MessageUploadStatus;)V", "GetOnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_Handler")]
        public virtual unsafe void OnMessageSent (global::Com.Dortevik.Messaging.Core.Message? p0, global::Com.Dortevik.Messaging.Core.MessageUploadStatus? p1)
        {
            try {
                // Two slots, one per Java parameter, in descriptor order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The second slot gets the upload status handle, or zero for null.
                __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onMessageSent.(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/MessageUploadStatus;)V", this, __args);
            } finally {
                // Both wrappers are held until Java returns, since both handles were passed by
                // value.
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Cache for the onMessagesReceived delegate, which takes a conversation and a list.
        /// </summary>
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
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The descriptor names the Java type Conversation, but the managed side sees it as the
            // IConversation interface, so the peer is obtained by interface type.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The second argument is a java.util.List, so it is presented as IList<Message> rather
            // than wrapped with GetObject.
            var p1 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnMessagesReceived (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Two parameters: an object reference and a list. Only the list needs a reference created
        /// and deleted here.
        /// </summary>
        [global::Android.Runtime.Register ("onMessagesReceived", "(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V", "GetOnMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler")]
        public virtual unsafe void OnMessagesReceived (global::Com.Dortevik.Messaging.Core.IConversation? p0, global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message>? p1)
        {
            // The list is converted before the try so that a failure in the conversion leaves
            // nothing to clean up.
            var native_p1 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The plain cast to Java.Lang.Object means a non-null p0 must be a Java-backed
                // object. An IConversation implemented by a class that is not a Java.Lang.Object
                // throws InvalidCastException here.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onMessagesReceived.(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V", this, __args);
            } finally {
                // Deletes only the list's local reference. p0's handle belongs to its wrapper and
                // must not be deleted, so it is only kept alive.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Cache for onMessagesReset, which has the same shape as onMessagesReceived.
        /// </summary>
        static Delegate? cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetOnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler ()
        {
            if (cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ == null)
                cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_);
            return cb_onMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_;
        }

        /// <summary>
        /// Receives the conversation and the list of Message objects whose reset is being reported.
        /// </summary>
        static void n_OnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Presents the Java list without taking ownership. The reference must not be kept
            // beyond this call.
            var p1 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnMessagesReset (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Shares its JNI descriptor with onMessagesReceived and differs only by name. The name in
        /// the lookup key is what selects the Java method.
        /// </summary>
        [global::Android.Runtime.Register ("onMessagesReset", "(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V", "GetOnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler")]
        public virtual unsafe void OnMessagesReset (global::Com.Dortevik.Messaging.Core.IConversation? p0, global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message>? p1)
        {
            // Creates the local list reference that the finally block releases.
            var native_p1 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Message>.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onMessagesReset.(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V", this, __args);
            } finally {
                // Releases the list reference first, then keeps both managed arguments alive until
                // this point.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Cache for the onPaymentProcessed delegate.
        /// </summary>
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
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The MessageAction and PaymentStatus arguments are wrapped independently. A null in
            // either reaches the override as null.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageAction> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.PaymentStatus> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnPaymentProcessed (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Bound to onPaymentProcessed(MessageAction, PaymentStatus)V. The argument order is fixed
        /// by the descriptor.
        /// </summary>
        [global::Android.Runtime.Register ("onPaymentProcessed", "(Lcom/dortevik/messaging/core/MessageAction;Lcom/dortevik/messaging/core/PaymentStatus;)V", "GetOnPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_Handler")]
        public virtual unsafe void OnPaymentProcessed (global::Com.Dortevik.Messaging.Core.MessageAction? p0, global::Com.Dortevik.Messaging.Core.PaymentStatus? p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // Forwards both values to the Java implementation.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onPaymentProcessed.(Lcom/dortevik/messaging/core/MessageAction;Lcom/dortevik/messaging/core/PaymentStatus;)V", this, __args);
            } finally {
                // Both wrappers stay reachable until the Java call has finished.
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Cache for onPurchaseComplete, a no-argument callback.
        /// </summary>
        static Delegate? cb_onPurchaseComplete;
#pragma warning disable 0169
        static Delegate GetOnPurchaseCompleteHandler ()
        {
            if (cb_onPurchaseComplete == null)
                cb_onPurchaseComplete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPurchaseComplete);
            return cb_onPurchaseComplete;
        }

        static void n_OnPurchaseComplete (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the overridable OnPurchaseComplete after resolving the peer.
            __this.OnPurchaseComplete ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onPurchaseComplete", "()V", "GetOnPurchaseCompleteHandler")]
        public virtual unsafe void OnPurchaseComplete ()
        {
            try {
                // The base behaviour is the Java onPurchaseComplete and nothing more.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onPurchaseComplete.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for onShadedAreaClick, which takes no arguments.
        /// </summary>
        static Delegate? cb_onShadedAreaClick;
#pragma warning disable 0169
        static Delegate GetOnShadedAreaClickHandler ()
        {
            if (cb_onShadedAreaClick == null)
                cb_onShadedAreaClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnShadedAreaClick);
            return cb_onShadedAreaClick;
        }

        static void n_OnShadedAreaClick (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the managed OnShadedAreaClick; a subclass can react to the click here.
            __this.OnShadedAreaClick ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onShadedAreaClick", "()V", "GetOnShadedAreaClickHandler")]
        public virtual unsafe void OnShadedAreaClick ()
        {
            try {
                // Calls the Java onShadedAreaClick. Leaving out base in an override skips whatever
                // the Java class does on that click.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onShadedAreaClick.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for onStripeFragmentClose.
        /// </summary>
        static Delegate? cb_onStripeFragmentClose;
#pragma warning disable 0169
        static Delegate GetOnStripeFragmentCloseHandler ()
        {
            if (cb_onStripeFragmentClose == null)
                cb_onStripeFragmentClose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStripeFragmentClose);
            return cb_onStripeFragmentClose;
        }

        static void n_OnStripeFragmentClose (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // No arguments, so only the peer lookup precedes the virtual call.
            __this.OnStripeFragmentClose ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onStripeFragmentClose", "()V", "GetOnStripeFragmentCloseHandler")]
        public virtual unsafe void OnStripeFragmentClose ()
        {
            try {
                // Runs the Java onStripeFragmentClose.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onStripeFragmentClose.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for onStripeFragmentShown, paired with onStripeFragmentClose above.
        /// </summary>
        static Delegate? cb_onStripeFragmentShown;
#pragma warning disable 0169
        static Delegate GetOnStripeFragmentShownHandler ()
        {
            if (cb_onStripeFragmentShown == null)
                cb_onStripeFragmentShown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStripeFragmentShown);
            return cb_onStripeFragmentShown;
        }

        static void n_OnStripeFragmentShown (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnStripeFragmentShown ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onStripeFragmentShown", "()V", "GetOnStripeFragmentShownHandler")]
        public virtual unsafe void OnStripeFragmentShown ()
        {
            try {
                // Runs the Java onStripeFragmentShown.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onStripeFragmentShown.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for onUnreadCountChanged, the only callback here with a primitive argument.
        /// </summary>
        static Delegate? cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I;
#pragma warning disable 0169
        static Delegate GetOnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_IHandler ()
        {
            // _JniMarshal_PPLI_V marks the second argument as I, a JNI int, which arrives as a C#
            // int with no wrapping.
            if (cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I == null)
                cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I);
            return cb_onUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I;
        }

        /// <summary>
        /// p1 is already a value rather than a reference, so it is used as is.
        /// </summary>
        static void n_OnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The conversation is wrapped as IConversation; the count is passed straight through.
            __this.OnUnreadCountChanged (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// The descriptor ends in I)V. p1 must stay an int, because a 64-bit count would not match
        /// this signature.
        /// </summary>
        [global::Android.Runtime.Register ("onUnreadCountChanged", "(Lcom/dortevik/messaging/core/Conversation;I)V", "GetOnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_IHandler")]
        public virtual unsafe void OnUnreadCountChanged (global::Com.Dortevik.Messaging.Core.IConversation? p0, int p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The int goes into the argument block by value. For example, an unread count of 3
                // is passed to Java as 3 with no object created.
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onUnreadCountChanged.(Lcom/dortevik/messaging/core/Conversation;I)V", this, __args);
            } finally {
                // Only p0 needs KeepAlive. The int argument holds no reference that could be
                // released.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for onWebviewHidden.
        /// </summary>
        static Delegate? cb_onWebviewHidden;
#pragma warning disable 0169
        static Delegate GetOnWebviewHiddenHandler ()
        {
            if (cb_onWebviewHidden == null)
                cb_onWebviewHidden = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnWebviewHidden);
            return cb_onWebviewHidden;
        }

        static void n_OnWebviewHidden (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the managed OnWebviewHidden after the peer lookup.
            __this.OnWebviewHidden ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onWebviewHidden", "()V", "GetOnWebviewHiddenHandler")]
        public virtual unsafe void OnWebviewHidden ()
        {
            try {
                // Runs the Java onWebviewHidden.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onWebviewHidden.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for onWebviewShown, paired with onWebviewHidden.
        /// </summary>
        static Delegate? cb_onWebviewShown;
#pragma warning disable 0169
        static Delegate GetOnWebviewShownHandler ()
        {
            if (cb_onWebviewShown == null)
                cb_onWebviewShown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnWebviewShown);
            return cb_onWebviewShown;
        }

        static void n_OnWebviewShown (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnWebviewShown ();
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onWebviewShown", "()V", "GetOnWebviewShownHandler")]
        public virtual unsafe void OnWebviewShown ()
        {
            try {
                // Runs the Java onWebviewShown.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onWebviewShown.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for shouldTriggerAction, the only callback here that returns a value to Java.
        /// </summary>
        static Delegate? cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_;
#pragma warning disable 0169
        static Delegate GetShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_Handler ()
        {
            // _JniMarshal_PPL_Z ends in Z, a JNI boolean return, so this delegate's result goes
            // back to the Java caller.
            if (cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ == null)
                cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_);
            return cb_shouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_;
        }

        /// <summary>
        /// Java enters here when it asks whether a MessageAction should run. The bool returned is
        /// Java's answer.
        /// </summary>
        static bool n_ShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dortevik.Messaging.UI.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.MessageAction> (native_p0, JniHandleOwnership.DoNotTransfer);
            // An override decides the result. If it calls base, Java's own shouldTriggerAction
            // decides instead.
            bool __ret = __this.ShouldTriggerAction (p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Bound to shouldTriggerAction(MessageAction)Z. Returning false from an override gives
        /// Java false for that action.
        /// </summary>
        [global::Android.Runtime.Register ("shouldTriggerAction", "(Lcom/dortevik/messaging/core/MessageAction;)Z", "GetShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_Handler")]
        public virtual unsafe bool ShouldTriggerAction (global::Com.Dortevik.Messaging.Core.MessageAction? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Uses the Boolean variant of the call so that the Java return value is read back.
                // The virtual or non-virtual choice is the same as for the void callbacks.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("shouldTriggerAction.(Lcom/dortevik/messaging/core/MessageAction;)Z", this, __args);
                // Returns Java's result to the managed caller. When reached from the n_ method,
                // the result then goes back out to Java.
                return __rm;
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

    }
}
