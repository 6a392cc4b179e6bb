/*
 * Exposes a Java class and its nested Builder class to managed code as thin wrappers, each
 * reaching its Java methods by JNI name and signature through its own static _members table. The
 * outer class has one static method, a(), that returns a Builder wrapper. The Builder has a
 * no-argument a() that returns a ClientInfoDto wrapper, plus nine methods a through i that each
 * take one string and return a Builder wrapper. Every Builder method also has a cached delegate, a
 * getter that builds it, and a native entry point, so a managed override can answer calls made
 * from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace Com.Dortevik.Messaging.Core.Model {
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/ClientInfoDto", DoNotGenerateAcw=true)]
	public partial class ClientInfoDto : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class com/dortevik/messaging/core/model/ClientInfoDto, resolved
		/// through _members so the class is looked up once and shared by every call below.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared _members table to the base Java.Lang.Object, which uses it to reach
		/// this class's Java members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class this type's Java class handle and
		/// its managed type. Both read from _members, so they always describe the same class.
		/// </summary>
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
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// this wrapper takes over javaReference, as TransferLocalRef does in the calls below.
		/// </summary>
		protected ClientInfoDto (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls the static Java method a, passing a null argument pointer because the "()"
		/// signature takes no parameters, and wraps the returned reference as a Builder. The
		/// signature text here and in the Register attribute must match the Java method exactly, or
		/// the method lookup in _members fails.
		/// </summary>
		[global::Android.Runtime.Register ("a", "()Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "")]
		public static unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder A () {
			try {
				global::Java.Interop.JniObjectReference __mh_return = _members.StaticMethods.InvokeObjectMethod (
					"a.()Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", null);
				// TransferLocalRef gives the local reference returned by Java to the wrapper, so
				// no DeleteLocalRef is needed here. The finally is empty because this call creates
				// no argument references to free.
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Keyed by the JNI class name and the managed type. As a static readonly field it is set
		/// when the type is first initialized, before any member above can read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/ClientInfoDto", typeof (ClientInfoDto));

		[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/ClientInfoDto$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Resolved through the Builder's own _members, which hides the outer class's field of
			/// the same name, so this handle is for the nested Java class.
			/// </summary>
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
			/// Wrapping constructor for an existing Java Builder reference, with the same ownership
			/// rules as the outer class's.
			/// </summary>
			protected Builder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the delegate for n_A. It stays null until GetAHandler is first called, and is
			/// then reused.
			/// </summary>
			static Delegate cb_a;
#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in the Register attribute on A(), so the runtime can ask for
			/// it when a managed subclass overrides A() and Java calls must be routed to n_A. The
			/// delegate is built on the first request; later requests return the same instance.
			/// </summary>
			static Delegate GetAHandler ()
			{
				if (cb_a == null)
					cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
				return cb_a;
			}

			/// <summary>
			/// Entry point for calls from Java. native__this is wrapped with DoNotTransfer because
			/// the Java caller still owns that reference. The virtual A() then runs, so an
			/// override's result is what gets converted into a new local handle for Java.
			/// </summary>
			static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.A ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls the Java instance method a() on this object with no arguments and wraps the
			/// returned reference as a ClientInfoDto. The returned reference is owned by the new
			/// wrapper.
			/// </summary>
			[global::Android.Runtime.Register ("a", "()Lcom/dortevik/messaging/core/model/ClientInfoDto;", "GetAHandler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto A ()
			{
				const string __id = "a.()Lcom/dortevik/messaging/core/model/ClientInfoDto;";
				try {
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Holds the delegate that lets Java reach a managed override of A(string). It is
			/// filled on first use by the getter below.
			/// </summary>
			static Delegate cb_a_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute on A(string). It builds the delegate once,
			/// casting n_A_Ljava_lang_String_ to the two-pointer-plus-object-argument shape.
			/// </summary>
			static Delegate GetA_Ljava_lang_String_Handler ()
			{
				if (cb_a_Ljava_lang_String_ == null)
					cb_a_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_A_Ljava_lang_String_);
				return cb_a_Ljava_lang_String_;
			}

			/// <summary>
			/// native_p0 is read into a managed string without taking ownership, since the Java
			/// caller still holds it. The virtual A(p0) then runs, and its Builder result is
			/// returned to Java as a local handle.
			/// </summary>
			static IntPtr n_A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.A (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Passes p0 to Java method a(String) and wraps the Builder that Java returns. Which
			/// Builder object comes back is decided on the Java side, not here.
			/// </summary>
			[global::Android.Runtime.Register ("a", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "GetA_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder A (string p0)
			{
				const string __id = "a.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;";
				// The Java string is created before the try, so the finally only ever deletes a
				// reference that was actually made.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// One stack slot matches the single parameter in the signature. The array
					// lives only for the duration of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the Java string even if the call throws, so repeated calls do not
					// fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for a managed override of B(string), filled lazily like the ones
			/// above.
			/// </summary>
			static Delegate cb_b_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetB_Ljava_lang_String_Handler ()
			{
				if (cb_b_Ljava_lang_String_ == null)
					cb_b_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_B_Ljava_lang_String_);
				return cb_b_Ljava_lang_String_;
			}

			/// <summary>
			/// Same flow as the A(string) entry point, but it dispatches to the virtual B(p0).
			/// </summary>
			static IntPtr n_B_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.B (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Targets Java method b with the same String-to-Builder signature as a(String). The
			/// __id below must stay identical to the signature in this attribute.
			/// </summary>
			[global::Android.Runtime.Register ("b", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "GetB_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder B (string p0)
			{
				const string __id = "b.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;";
				// Local Java string for p0, released in the finally below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the argument reference on both the success path and the exception
					// path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for a managed override of C(string).
			/// </summary>
			static Delegate cb_c_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetC_Ljava_lang_String_Handler ()
			{
				if (cb_c_Ljava_lang_String_ == null)
					cb_c_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_C_Ljava_lang_String_);
				return cb_c_Ljava_lang_String_;
			}

			/// <summary>
			/// Wraps the Java receiver and argument without taking ownership, then returns the
			/// result of the virtual C(p0) as a local handle.
			/// </summary>
			static IntPtr n_C_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.C (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards p0 to Java method c(String) and wraps the returned Builder, following the
			/// same steps as A(string).
			/// </summary>
			[global::Android.Runtime.Register ("c", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "GetC_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder C (string p0)
			{
				const string __id = "c.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the Java string made for p0.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for a managed override of D(string).
			/// </summary>
			static Delegate cb_d_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetD_Ljava_lang_String_Handler ()
			{
				if (cb_d_Ljava_lang_String_ == null)
					cb_d_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_D_Ljava_lang_String_);
				return cb_d_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry point that dispatches to the virtual D(p0).
			/// </summary>
			static IntPtr n_D_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.D (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards p0 to Java method d(String) and wraps the Builder reference returned.
			/// </summary>
			[global::Android.Runtime.Register ("d", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "GetD_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder D (string p0)
			{
				const string __id = "d.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the Java string made for p0, even when the call fails.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for a managed override of E(string).
			/// </summary>
			static Delegate cb_e_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetE_Ljava_lang_String_Handler ()
			{
				if (cb_e_Ljava_lang_String_ == null)
					cb_e_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_E_Ljava_lang_String_);
				return cb_e_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry point that dispatches to the virtual E(p0).
			/// </summary>
			static IntPtr n_E_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.E (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards p0 to Java method e(String) and wraps the returned Builder.
			/// </summary>
			[global::Android.Runtime.Register ("e", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "GetE_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder E (string p0)
			{
				const string __id = "e.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for a managed override of F(string).
			/// </summary>
			static Delegate cb_f_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetF_Ljava_lang_String_Handler ()
			{
				if (cb_f_Ljava_lang_String_ == null)
					cb_f_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_F_Ljava_lang_String_);
				return cb_f_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry point that dispatches to the virtual F(p0).
			/// </summary>
			static IntPtr n_F_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.F (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards p0 to Java method f(String) and wraps the returned Builder.
			/// </summary>
			[global::Android.Runtime.Register ("f", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "GetF_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder F (string p0)
			{
				const string __id = "f.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for a managed override of G(string).
			/// </summary>
			static Delegate cb_g_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetG_Ljava_lang_String_Handler ()
			{
				if (cb_g_Ljava_lang_String_ == null)
					cb_g_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_G_Ljava_lang_String_);
				return cb_g_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry point that dispatches to the virtual G(p0).
			/// </summary>
			static IntPtr n_G_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.G (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards p0 to Java method g(String) and wraps the returned Builder.
			/// </summary>
			[global::Android.Runtime.Register ("g", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "GetG_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder G (string p0)
			{
				const string __id = "g.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for a managed override of H(string).
			/// </summary>
			static Delegate cb_h_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetH_Ljava_lang_String_Handler ()
			{
				if (cb_h_Ljava_lang_String_ == null)
					cb_h_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_H_Ljava_lang_String_);
				return cb_h_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry point that dispatches to the virtual H(p0).
			/// </summary>
			static IntPtr n_H_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.H (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards p0 to Java method h(String) and wraps the returned Builder.
			/// </summary>
			[global::Android.Runtime.Register ("h", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "GetH_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder H (string p0)
			{
				const string __id = "h.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for a managed override of I(string).
			/// </summary>
			static Delegate cb_i_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetI_Ljava_lang_String_Handler ()
			{
				if (cb_i_Ljava_lang_String_ == null)
					cb_i_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_I_Ljava_lang_String_);
				return cb_i_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry point that dispatches to the virtual I(p0).
			/// </summary>
			static IntPtr n_I_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.I (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards p0 to Java method i(String) and wraps the returned Builder. It is the last
			/// of the nine one-string methods, all of which share this shape.
			/// </summary>
			[global::Android.Runtime.Register ("i", "(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;", "GetI_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder I (string p0)
			{
				const string __id = "i.(Ljava/lang/String;)Lcom/dortevik/messaging/core/model/ClientInfoDto$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __mh_return = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ClientInfoDto.Builder> (__mh_return.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the Java string made for p0.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// The Builder's own peer table, keyed by the nested JNI class name. Every Builder
			/// member resolves its Java methods here, not through the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/ClientInfoDto$Builder", typeof (Builder));
		}
	}
}
#pragma warning restore 1591
