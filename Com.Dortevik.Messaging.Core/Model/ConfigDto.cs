/*
 * Wraps a Java class that implements Java.IO.ISerializable, letting managed code create an
 * instance and call five no-argument Java methods on it. The public constructor creates the Java
 * object unless a handle is already set. Methods a through e each go through the shared _members
 * table and wrap their results as AppDto, BaseUrlDto, ConfigIntegrationDto, a list of
 * IntegrationDto, or RetryConfigurationDto. Each method also has a cached delegate and a native
 * entry point, so a managed override can answer calls made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace Com.Dortevik.Messaging.Core.Model {
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/ConfigDto", DoNotGenerateAcw=true)]
	public partial class ConfigDto : global::Java.Lang.Object, global::Java.IO.ISerializable {
		internal static new IntPtr class_ref {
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
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over javaReference.
		/// </summary>
		protected ConfigDto (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The base constructor receives IntPtr.Zero, so no Java object exists yet. If a handle is
		/// already present, the object is being wrapped rather than created, and construction stops
		/// at the check below.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConfigDto () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The instance is started from this.GetType(), so a managed subclass gets its own
				// Java class. SetHandle must run before FinishCreateInstance, which completes
				// construction with the "()V" constructor on the object this wrapper now owns.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for a managed override of A(), built on first request.
		/// </summary>
		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		/// <summary>
		/// Wraps the Java receiver without taking ownership, runs the virtual A(), and returns its
		/// AppDto as a local handle.
		/// </summary>
		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.ConfigDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConfigDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.A ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java method a() and wraps the returned AppDto, taking over the returned local
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register ("a", "()Lcom/dortevik/messaging/core/model/AppDto;", "GetAHandler")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.AppDto A ()
		{
			const string __id = "a.()Lcom/dortevik/messaging/core/model/AppDto;";
			try {
				global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.AppDto> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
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
			global::Com.Dortevik.Messaging.Core.Model.ConfigDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConfigDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.B ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java method b() and wraps the returned BaseUrlDto.
		/// </summary>
		[global::Android.Runtime.Register ("b", "()Lcom/dortevik/messaging/core/model/BaseUrlDto;", "GetBHandler")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.BaseUrlDto B ()
		{
			const string __id = "b.()Lcom/dortevik/messaging/core/model/BaseUrlDto;";
			try {
				global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.BaseUrlDto> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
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
			global::Com.Dortevik.Messaging.Core.Model.ConfigDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConfigDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.C ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java method c() and wraps the returned ConfigIntegrationDto.
		/// </summary>
		[global::Android.Runtime.Register ("c", "()Lcom/dortevik/messaging/core/model/ConfigIntegrationDto;", "GetCHandler")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ConfigIntegrationDto C ()
		{
			const string __id = "c.()Lcom/dortevik/messaging/core/model/ConfigIntegrationDto;";
			try {
				global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConfigIntegrationDto> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_d;
#pragma warning disable 0169
		static Delegate GetDHandler ()
		{
			if (cb_d == null)
				cb_d = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_D);
			return cb_d;
		}

		static IntPtr n_D (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.ConfigDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConfigDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// JavaList.ToLocalJniHandle turns whatever IList an override returns into a Java list
			// handle for the caller.
			return global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.IntegrationDto>.ToLocalJniHandle (__this.D ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java signature only says java.util.List, so FromJniHandle wraps the returned list as
		/// an IList of IntegrationDto and takes ownership of the local reference.
		/// </summary>
		[global::Android.Runtime.Register ("d", "()Ljava/util/List;", "GetDHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.IntegrationDto> D ()
		{
			const string __id = "d.()Ljava/util/List;";
			try {
				global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.IntegrationDto>.FromJniHandle (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_e;
#pragma warning disable 0169
		static Delegate GetEHandler ()
		{
			if (cb_e == null)
				cb_e = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_E);
			return cb_e;
		}

		static IntPtr n_E (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.ConfigDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConfigDto> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.E ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java method e() and wraps the returned RetryConfigurationDto.
		/// </summary>
		[global::Android.Runtime.Register ("e", "()Lcom/dortevik/messaging/core/model/RetryConfigurationDto;", "GetEHandler")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.RetryConfigurationDto E ()
		{
			const string __id = "e.()Lcom/dortevik/messaging/core/model/RetryConfigurationDto;";
			try {
				global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.RetryConfigurationDto> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Peer table for the Java class, shared by the handle properties, the constructor and all
		/// five methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/ConfigDto", typeof (ConfigDto));
	}
}
#pragma warning restore 1591
