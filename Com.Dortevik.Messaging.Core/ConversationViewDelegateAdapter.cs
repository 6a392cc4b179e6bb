/*
 * Lets managed code subclass a Java view-delegate adapter and override its four callbacks. Each
 * callback has two paths. The public virtual method calls the Java implementation through JNI,
 * while a static n_ method is the entry point Java uses to reach a managed override. That entry
 * point is found through the handler name in the Register attribute and backed by a lazily
 * created, cached delegate. When a managed subclass is constructed, the parameterless constructor
 * creates the matching Java object. When Java creates the object first, the existing handle is
 * kept.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core {
	/// <summary>
	/// <para>Basic ConversationViewDelegate implementation that forwards most methods. Can be used as a base class for partial-implementations.</para>
	/// </summary>
	/// <java-name>
	/// com/dortevik/messaging/core/ConversationViewDelegateAdapter
	/// </java-name>
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/ConversationViewDelegateAdapter", DoNotGenerateAcw=true)]
	public abstract class ConversationViewDelegateAdapter : global::Java.Lang.Object, global::Com.Dortevik.Messaging.Core.IConversationViewDelegate {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static table binding the Java adapter class to this type. Both object creation and the
		/// outgoing calls look up their IDs here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/ConversationViewDelegateAdapter", typeof (ConversationViewDelegateAdapter));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Handle-taking constructor used when an existing Java object is wrapped, as the invoker
		/// subclass does.
		/// </summary>
		protected ConversationViewDelegateAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationViewDelegateAdapter']/constructor[@name='ConversationViewDelegateAdapter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConversationViewDelegateAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java created this object first, the handle is already set before this body
			// runs. Returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() makes the Java object match the actual managed subclass, not just the
				// adapter. Allocation, handle binding and the Java constructor run as separate
				// steps so this instance is attached before Java construction code could call back
				// into it.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		static Delegate? cb_onCreateConversationClick;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute below; the runtime asks for it when linking the Java
		/// method to a managed override. The delegate is built on the first request and reused
		/// afterwards.
		/// </summary>
		static Delegate GetOnCreateConversationClickHandler ()
		{
			if (cb_onCreateConversationClick == null)
				cb_onCreateConversationClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCreateConversationClick);
			return cb_onCreateConversationClick;
		}

		/// <summary>
		/// Entry point from Java. The instance handle is borrowed from the JNI frame, hence
		/// DoNotTransfer, and the managed peer found for it receives the call, reaching any
		/// override.
		/// </summary>
		static void n_OnCreateConversationClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.ConversationViewDelegateAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationViewDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCreateConversationClick ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationViewDelegateAdapter']/method[@name='onCreateConversationClick' and count(parameter)=0]"
		[Register ("onCreateConversationClick", "()V", "GetOnCreateConversationClickHandler")]
		public virtual unsafe void OnCreateConversationClick ()
		{
			try {
				// When this object is a managed subclass, the call goes non-virtually to the Java
				// implementation. An override that calls base therefore does not re-enter itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCreateConversationClick.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_onRequestPermissionsCalled_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnRequestPermissionsCalled_arrayLjava_lang_String_Handler ()
		{
			if (cb_onRequestPermissionsCalled_arrayLjava_lang_String_ == null)
				cb_onRequestPermissionsCalled_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRequestPermissionsCalled_arrayLjava_lang_String_);
			return cb_onRequestPermissionsCalled_arrayLjava_lang_String_;
		}

		static void n_OnRequestPermissionsCalled_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.ConversationViewDelegateAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationViewDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a new managed array that the override may change.
			// Those element changes are then copied back into the Java array so the Java caller
			// sees them.
			string[]? p0 = (string[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.OnRequestPermissionsCalled (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationViewDelegateAdapter']/method[@name='onRequestPermissionsCalled' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("onRequestPermissionsCalled", "([Ljava/lang/String;)V", "GetOnRequestPermissionsCalled_arrayLjava_lang_String_Handler")]
		public virtual unsafe void OnRequestPermissionsCalled (string[]? p0)
		{
			// Builds a Java array from p0 for the call. Afterwards its contents are copied back
			// into p0, so element changes made on the Java side reach the caller.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onRequestPermissionsCalled.([Ljava/lang/String;)V", this, __args);
			} finally {
				// Copy-back and release happen only for a non-null array. GC.KeepAlive keeps p0
				// reachable until the call has finished.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_onStartActivityCalled_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnStartActivityCalled_Landroid_content_Intent_Handler ()
		{
			if (cb_onStartActivityCalled_Landroid_content_Intent_ == null)
				cb_onStartActivityCalled_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStartActivityCalled_Landroid_content_Intent_);
			return cb_onStartActivityCalled_Landroid_content_Intent_;
		}

		static void n_OnStartActivityCalled_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.ConversationViewDelegateAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationViewDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Intent is resolved with DoNotTransfer, because the reference belongs to the Java
			// caller.
			global::Android.Content.Intent? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnStartActivityCalled (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationViewDelegateAdapter']/method[@name='onStartActivityCalled' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onStartActivityCalled", "(Landroid/content/Intent;)V", "GetOnStartActivityCalled_Landroid_content_Intent_Handler")]
		public virtual unsafe void OnStartActivityCalled (global::Android.Content.Intent? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Intent is sent as a zero handle. KeepAlive in the finally block stops
				// p0's peer from being collected while Java still uses its handle.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStartActivityCalled.(Landroid/content/Intent;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_shouldCreateCustomConversationFlow;
#pragma warning disable 0169
		static Delegate GetShouldCreateCustomConversationFlowHandler ()
		{
			if (cb_shouldCreateCustomConversationFlow == null)
				cb_shouldCreateCustomConversationFlow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldCreateCustomConversationFlow);
			return cb_shouldCreateCustomConversationFlow;
		}

		static bool n_ShouldCreateCustomConversationFlow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.ConversationViewDelegateAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.ConversationViewDelegateAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed override's bool is returned directly to Java as its boolean result.
			return __this.ShouldCreateCustomConversationFlow ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='ConversationViewDelegateAdapter']/method[@name='shouldCreateCustomConversationFlow' and count(parameter)=0]"
		[Register ("shouldCreateCustomConversationFlow", "()Z", "GetShouldCreateCustomConversationFlowHandler")]
		public virtual unsafe bool ShouldCreateCustomConversationFlow ()
		{
			try {
				// Follows the same dispatch rule as the void methods above and returns Java's
				// boolean.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("shouldCreateCustomConversationFlow.()Z", this, null);
				return __rm;
			} finally {
			}
		}

	}
}
#pragma warning restore 1591
