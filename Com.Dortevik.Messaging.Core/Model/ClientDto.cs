/*
 * Wraps the Java class com/dortevik/messaging/core/model/ClientDto and its nested Builder so
 * managed code can obtain and chain them. ClientDto has no public constructor, so managed code
 * starts from the static A, which asks Java for a Builder. The Builder's one-argument methods each
 * pass a string or a ClientInfoDto to Java and return a Builder, so calls can be chained. The
 * Builder's parameterless A then returns a ClientDto, whose B and C read strings back. Each class
 * keeps its own static _members table, keyed by its Java class name, and the n_ callbacks carry
 * calls the other way, from Java into managed overrides.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Dortevik.Messaging.Core.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/ClientDto", DoNotGenerateAcw=true)]
	public class ClientDto : global::Java.Lang.Object
	{
		/// <summary>
		/// Handle of the Java ClientDto class object, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// The only constructor, so a ClientDto always wraps an existing Java reference, such as
		/// the one Builder.A returns; transfer says whether ownership of that reference passes to
		/// the new object.
		/// </summary>
		protected ClientDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Lcom/dortevik/messaging/core/model/ClientDto$Builder;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? A ()
		{
			try {
				// A static call needs no instance, so there is no this argument and the JNI
				// signature alone selects the Java method a.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("a.()Lcom/dortevik/messaging/core/model/ClientDto$Builder;", null);
				// GetObject takes ownership of the returned local reference and gives back a
				// Builder wrapper, or null when Java returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_b;
		#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			// Created on first use and cached, so one delegate serves every Java call of b.
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_B);
			return cb_b;
		}

		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			// The JNI caller keeps ownership of native__this, hence DoNotTransfer; calling B,
			// which is virtual, lets a managed override answer.
			global::Com.Dortevik.Messaging.Core.Model.ClientDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.B ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()Ljava/lang/String;", "GetBHandler")]
		public virtual unsafe string? B ()
		{
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("b.()Ljava/lang/String;", this, null);
				// TransferLocalRef lets GetString release the local reference after copying the
				// Java string.
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_c;
		#pragma warning disable 0169
		static Delegate GetCHandler ()
		{
			// Same lazy caching as GetBHandler, for the Java method c.
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_C);
			return cb_c;
		}

		static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.ClientDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString gives Java a fresh local reference to the managed result as the callback's
			// return value.
			return JNIEnv.NewString (__this.C ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Ljava/lang/String;", "GetCHandler")]
		public virtual unsafe string? C ()
		{
			try {
				// The method name and JNI signature together pick c; a mistyped signature string
				// is not caught at compile time.
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("c.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Keyed by the Java class name; every member of ClientDto above reads this table, while
		/// Builder keeps its own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/ClientDto", typeof (ClientDto));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto.Builder']"
		[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/ClientDto$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// Returns the handle of the nested Java class ClientDto$Builder, not that of
			/// ClientDto.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Like ClientDto, Builder has no public constructor; instances wrap Java references
			/// such as the one ClientDto.A returns.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

			static Delegate cb_a;
			#pragma warning disable 0169
			static Delegate GetAHandler ()
			{
				// Cached after the first request, like every handler in this class.
				if (cb_a == null)
					cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
				return cb_a;
			}

			static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// ToLocalJniHandle hands Java a new local reference to the Java object behind the
				// returned ClientDto.
				return JNIEnv.ToLocalJniHandle (__this.A ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto.Builder']/method[@name='a' and count(parameter)=0]"
			[Register ("a", "()Lcom/dortevik/messaging/core/model/ClientDto;", "GetAHandler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientDto? A ()
			{
				try {
					// Three Java methods share the name a on Builder; this one is chosen by its
					// empty parameter list and returns a ClientDto rather than a Builder.
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("a.()Lcom/dortevik/messaging/core/model/ClientDto;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_a_Lcom_dortevik_messaging_core_model_ClientInfoDto_;
			#pragma warning disable 0169
			static Delegate GetA_Lcom_dortevik_messaging_core_model_ClientInfoDto_Handler ()
			{
				if (cb_a_Lcom_dortevik_messaging_core_model_ClientInfoDto_ == null)
					cb_a_Lcom_dortevik_messaging_core_model_ClientInfoDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_A_Lcom_dortevik_messaging_core_model_ClientInfoDto_);
				return cb_a_Lcom_dortevik_messaging_core_model_ClientInfoDto_;
			}

			static IntPtr n_A_Lcom_dortevik_messaging_core_model_ClientInfoDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The argument reference belongs to the JNI caller, so DoNotTransfer; a null
				// reference from Java gives a null p0.
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? __ret = __this.A (p0);
				// The Builder that A returns is converted back into a new local reference for
				// Java.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto.Builder']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.model.ClientInfoDto']]"
			[Register ("a", "(Lcom/dortevik/messaging/core/model/ClientInfoDto;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", "GetA_Lcom_dortevik_messaging_core_model_ClientInfoDto_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? A (global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null p0 is sent as a zero handle, which Java receives as null; otherwise
					// the wrapper's own handle is passed without creating a new reference.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("a.(Lcom/dortevik/messaging/core/model/ClientInfoDto;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps p0 reachable until the Java call returns, so its handle cannot be
					// collected or released while Java still uses it.
					GC.KeepAlive (p0);
				}
			}

			static Delegate cb_a_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetA_Ljava_lang_String_Handler ()
			{
				if (cb_a_Ljava_lang_String_ == null)
					cb_a_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_A_Ljava_lang_String_);
				return cb_a_Ljava_lang_String_;
			}

			static IntPtr n_A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string without taking its reference, which stays with the JNI
				// caller.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? __ret = __this.A (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto.Builder']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("a", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", "GetA_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? A (string? p0)
			{
				// NewString makes a local Java string reference that this method owns; A(null)
				// does not compile in C#, since null fits both this overload and A(ClientInfoDto),
				// so a caller must cast it to the intended type.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("a.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the temporary string in finally frees the local reference even when
					// the Java call throws; without it, local references would pile up until the
					// thread returns to Java.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_b_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetB_Ljava_lang_String_Handler ()
			{
				// Lazy cached delegate for Java calls of b, following the same pattern as the
				// handlers of a.
				if (cb_b_Ljava_lang_String_ == null)
					cb_b_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_B_Ljava_lang_String_);
				return cb_b_Ljava_lang_String_;
			}

			static IntPtr n_B_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Same conversion as n_A_Ljava_lang_String_: the argument is copied and its
				// reference left with the caller.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? __ret = __this.B (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto.Builder']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("b", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", "GetB_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? B (string? p0)
			{
				// Same marshalling as A(string): a temporary Java string, passed as the only
				// argument and freed in finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("b.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", this, __args);
					// The Builder that Java returns is wrapped, or null if Java returned null;
					// chaining another call on it without a check would then throw
					// NullReferenceException.
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_c_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetC_Ljava_lang_String_Handler ()
			{
				// Cached delegate for Java calls of c, created on first request.
				if (cb_c_Ljava_lang_String_ == null)
					cb_c_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_C_Ljava_lang_String_);
				return cb_c_Ljava_lang_String_;
			}

			static IntPtr n_C_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Java string is copied into a .NET string before C runs, so the override
				// never handles a raw reference.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? __ret = __this.C (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto.Builder']/method[@name='c' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("c", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", "GetC_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? C (string? p0)
			{
				// Temporary Java string for the argument, owned by this method until the finally
				// block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("c.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Released whether or not the Java call succeeded.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_d_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetD_Ljava_lang_String_Handler ()
			{
				// Cached delegate for Java calls of d, created on first request.
				if (cb_d_Ljava_lang_String_ == null)
					cb_d_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_D_Ljava_lang_String_);
				return cb_d_Ljava_lang_String_;
			}

			static IntPtr n_D_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copied without taking ownership, as in the other string callbacks.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? __ret = __this.D (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto.Builder']/method[@name='d' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("d", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", "GetD_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? D (string? p0)
			{
				// Each string-taking method makes its own temporary Java string, so no reference
				// is shared across calls.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("d.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees this call's temporary string in every outcome.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_e_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetE_Ljava_lang_String_Handler ()
			{
				// Cached delegate for Java calls of e, created on first request.
				if (cb_e_Ljava_lang_String_ == null)
					cb_e_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_E_Ljava_lang_String_);
				return cb_e_Ljava_lang_String_;
			}

			static IntPtr n_E_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? __ret = __this.E (p0);
				// The returned Builder becomes a new local reference that Java receives as the
				// result of e.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ClientDto.Builder']/method[@name='e' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("e", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", "GetE_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder? E (string? p0)
			{
				// Temporary Java string for the single argument of e.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("e.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientDto$Builder;", this, __args);
					// The result is wrapped from its local reference, which GetObject takes
					// ownership of.
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientDto.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees this call's temporary string in every outcome.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Uses the $ form Java gives nested class names; ClientDto$Builder is a separate Java
			/// class, so its methods are looked up through this table and not through ClientDto's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/ClientDto$Builder", typeof (ClientDto.Builder));
		}
	}
}
