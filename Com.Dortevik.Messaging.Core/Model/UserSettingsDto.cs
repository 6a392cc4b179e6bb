/*
 * Binds the Java class com/dortevik/messaging/core/model/UserSettingsDto as a serializable Java
 * object with three parameterless getters, A, B and C. They call the Java methods a, b and c and
 * wrap the ProfileSettingsDto, RealtimeSettingsDto and TypingSettingsDto results. Each getter has
 * a paired static handler and n_ callback, so a managed subclass that overrides it can be called
 * back from Java. All calls share the single _members table, which caches class and method IDs by
 * their name-plus-signature strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='UserSettingsDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/UserSettingsDto", DoNotGenerateAcw=true)]
	public class UserSettingsDto : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Created once per type during static initialization; class_ref, ThresholdClass and
		/// JniPeerMembers all read from it, so they refer to the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/UserSettingsDto", typeof (UserSettingsDto));

		internal   static IntPtr class_ref {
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
		/// Used by the runtime to wrap an existing Java reference; transfer says whether this
		/// wrapper takes over releasing it.
		/// </summary>
		protected UserSettingsDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='UserSettingsDto']/constructor[@name='UserSettingsDto' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe UserSettingsDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer is already bound to a Java instance, so the constructor
			// can run for a Java-activated subclass without allocating a second object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get an instance of its own Java class
			// rather than the base UserSettingsDto class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_a;
#pragma warning disable 0169
		/// <summary>
		/// Returns the callback that the Register attribute on A names, so Java calls to a on a
		/// managed subclass reach n_A.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.UserSettingsDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.UserSettingsDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.A ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='UserSettingsDto']/method[@name='a' and count(parameter)=0]"
		[global::Android.Runtime.Register ("a", "()Lcom/dortevik/messaging/core/model/ProfileSettingsDto;", "GetAHandler")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ProfileSettingsDto A ()
		{
			// Name-plus-JNI-signature key; the runtime uses it to look up and cache the Java
			// method ID on the first call.
			const string __id = "a.()Lcom/dortevik/messaging/core/model/ProfileSettingsDto;";
			try {
				// Dispatches virtually when this is exactly UserSettingsDto; for a managed
				// subclass it calls the Java implementation directly, so an override that calls
				// base.A() does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the new wrapper, which
				// releases it; a null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ProfileSettingsDto> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_B);
			return cb_b;
		}

		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.UserSettingsDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.UserSettingsDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same bridge as n_A, but for b: the returned RealtimeSettingsDto is converted into a
			// new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.B ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='UserSettingsDto']/method[@name='b' and count(parameter)=0]"
		[global::Android.Runtime.Register ("b", "()Lcom/dortevik/messaging/core/model/RealtimeSettingsDto;", "GetBHandler")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.RealtimeSettingsDto B ()
		{
			const string __id = "b.()Lcom/dortevik/messaging/core/model/RealtimeSettingsDto;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.RealtimeSettingsDto> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_c;
#pragma warning disable 0169
		static Delegate GetCHandler ()
		{
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_C);
			return cb_c;
		}

		static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.UserSettingsDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.UserSettingsDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The TypingSettingsDto from C, including one from any managed override, goes back to
			// Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.C ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='UserSettingsDto']/method[@name='c' and count(parameter)=0]"
		[global::Android.Runtime.Register ("c", "()Lcom/dortevik/messaging/core/model/TypingSettingsDto;", "GetCHandler")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.TypingSettingsDto C ()
		{
			// The c signature keeps this call apart from a and b in the shared method-ID cache.
			const string __id = "c.()Lcom/dortevik/messaging/core/model/TypingSettingsDto;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.TypingSettingsDto> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
