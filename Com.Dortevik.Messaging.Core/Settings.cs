/*
 * Exposes a Java settings object to managed code through JNI, and lets a managed subclass override
 * its accessors from the Java side. Each property accessor builds a key from the Java method name
 * and its JNI signature. It passes that key and any marshalled arguments to the shared _members
 * table, which resolves and invokes the Java method on this instance. The constructors create the
 * Java object in three steps (start, bind the handle, finish). The static n_ methods with their
 * cached delegates form the reverse path: Java calls them and they forward to the managed
 * properties. Strings cross the boundary as Java local references, which each side releases or
 * hands back explicitly.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/Settings", DoNotGenerateAcw=true)]
	public partial class Settings : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/method[@name='getAuthCode' and count(parameter)=0]"
		public virtual unsafe string AuthCode {
			// Read-only in managed code: there is no setter, so AuthCode can only be changed on
			// the Java side.
			[Register ("getAuthCode", "()Ljava/lang/String;", "GetGetAuthCodeHandler")]
			get {
				// The key is the Java method name joined to its JNI signature, here no arguments
				// and a java.lang.String result; _members resolves the method by this exact text,
				// so a mismatch with the Java class makes the lookup fail.
				const string __id = "getAuthCode.()Ljava/lang/String;";
				try {
					// No parameters, so the argument pointer is null; the call dispatches
					// virtually on this instance's Java object.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to GetString, which
					// copies the characters into a managed string and releases the reference; a
					// Java null comes back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/method[@name='getAuthenticationDelegate' and count(parameter)=0]"
		public virtual unsafe global::Com.Dortevik.Messaging.Core.IAuthenticationDelegate AuthenticationDelegate {
			// The getter returns the delegate object currently held by the Java instance, wrapped
			// as a managed interface peer.
			[Register ("getAuthenticationDelegate", "()Lcom/dortevik/messaging/core/AuthenticationDelegate;", "GetGetAuthenticationDelegateHandler")]
			get {
				const string __id = "getAuthenticationDelegate.()Lcom/dortevik/messaging/core/AuthenticationDelegate;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject finds or creates the managed wrapper for the returned Java object
					// and takes over the local reference so it is released here.
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IAuthenticationDelegate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Setting null clears the Java field, because it is passed as a null reference.
			[Register ("setAuthenticationDelegate", "(Lcom/dortevik/messaging/core/AuthenticationDelegate;)V", "GetSetAuthenticationDelegate_Lcom_dortevik_messaging_core_AuthenticationDelegate_Handler")]
			set {
				const string __id = "setAuthenticationDelegate.(Lcom/dortevik/messaging/core/AuthenticationDelegate;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A non-null value is cast to Java.Lang.Object to reach its handle, so any
					// implementation of the interface must derive from Java.Lang.Object; otherwise
					// the cast throws InvalidCastException before the Java call.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns, so its
					// handle cannot be collected while Java is still reading the argument.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/method[@name='getFileProviderAuthorities' and count(parameter)=0]"
		public virtual unsafe string FileProviderAuthorities {
			// Getter and setter both route through the Java accessors; no value is cached on the
			// managed side, so each read reflects the Java object's current state.
			[Register ("getFileProviderAuthorities", "()Ljava/lang/String;", "GetGetFileProviderAuthoritiesHandler")]
			get {
				const string __id = "getFileProviderAuthorities.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The managed string is copied into a new Java string before the call.
			[Register ("setFileProviderAuthorities", "(Ljava/lang/String;)V", "GetSetFileProviderAuthorities_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFileProviderAuthorities.(Ljava/lang/String;)V";
				// NewString creates a Java local reference that this method owns; it is released
				// in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference in finally releases it even when the Java
					// setter throws, keeping the thread's limited local reference table from
					// filling up across repeated calls.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/method[@name='isFirebaseCloudMessagingAutoRegistrationEnabled' and count(parameter)=0]"
		public virtual unsafe bool FirebaseCloudMessagingAutoRegistrationEnabled {
			// Boolean accessors need no reference handling: the JNI boolean converts directly to a
			// C# bool.
			[Register ("isFirebaseCloudMessagingAutoRegistrationEnabled", "()Z", "GetIsFirebaseCloudMessagingAutoRegistrationEnabledHandler")]
			get {
				const string __id = "isFirebaseCloudMessagingAutoRegistrationEnabled.()Z";
				try {
					// The JNI boolean result is already a C# bool, so it is returned as is.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setFirebaseCloudMessagingAutoRegistrationEnabled", "(Z)V", "GetSetFirebaseCloudMessagingAutoRegistrationEnabled_ZHandler")]
			set {
				const string __id = "setFirebaseCloudMessagingAutoRegistrationEnabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is stored straight into the argument slot; nothing is allocated, so
					// the finally block has nothing to release.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/method[@name='getIntegrationId' and count(parameter)=0]"
		public virtual unsafe string IntegrationId {
			// Read-only like AuthCode; IntegrationId has no managed setter.
			[Register ("getIntegrationId", "()Ljava/lang/String;", "GetGetIntegrationIdHandler")]
			get {
				const string __id = "getIntegrationId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/method[@name='getMapsApiKey' and count(parameter)=0]"
		public virtual unsafe string MapsApiKey {
			// Same string round trip as FileProviderAuthorities: the getter copies and releases
			// the Java result, and the setter creates and deletes a local reference.
			[Register ("getMapsApiKey", "()Ljava/lang/String;", "GetGetMapsApiKeyHandler")]
			get {
				const string __id = "getMapsApiKey.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMapsApiKey", "(Ljava/lang/String;)V", "GetSetMapsApiKey_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMapsApiKey.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/method[@name='getRegion' and count(parameter)=0]"
		public virtual unsafe string Region {
			// Region follows the same string getter and setter pattern as MapsApiKey.
			[Register ("getRegion", "()Ljava/lang/String;", "GetGetRegionHandler")]
			get {
				const string __id = "getRegion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setRegion", "(Ljava/lang/String;)V", "GetSetRegion_Ljava_lang_String_Handler")]
			set {
				const string __id = "setRegion.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/method[@name='getServiceBaseUrl' and count(parameter)=0]"
		public virtual unsafe string ServiceBaseUrl {
			// ServiceBaseUrl follows the same string getter and setter pattern; the value is
			// passed to Java unchanged, with no validation on the managed side.
			[Register ("getServiceBaseUrl", "()Ljava/lang/String;", "GetGetServiceBaseUrlHandler")]
			get {
				const string __id = "getServiceBaseUrl.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setServiceBaseUrl", "(Ljava/lang/String;)V", "GetSetServiceBaseUrl_Ljava_lang_String_Handler")]
			set {
				const string __id = "setServiceBaseUrl.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/constructor[@name='Settings' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Settings (string p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor leaves Handle at zero, so a non-zero handle means this peer is
			// already attached to a Java object; in that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The argument string is converted to a Java local reference before creation and
			// deleted in finally, whether or not construction succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// GetType() rather than the Settings type is passed, so a managed subclass
				// constructs its own Java class. SetHandle binds the new object before
				// FinishCreateInstance runs the Java constructor, so a virtual call made during
				// construction can find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Settings']/constructor[@name='Settings' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe Settings (string p0, string p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the one-argument constructor: an already-bound peer skips creating a
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings are converted before the try block. A failure in the second conversion
			// would leave the first reference to the thread's local frame rather than to the
			// finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The two-string signature selects the Java constructor taking two strings; the
				// three calls follow the same start, bind, finish order as the one-argument form.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Both local references are deleted in finally so they are released even if the
				// Java constructor throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		/// <summary>
		/// Returns the JNI class reference for the Java Settings class held by _members; new hides
		/// any class_ref of the same name declared on the base type.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One static table per class, shared by every instance and accessor; it resolves the Java
		/// class by the given name, and the __id strings above are looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/Settings", typeof (Settings));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1051:Provide hidden `EditorBrowsableState.Advanced` alternative for member 'Com.Dortevik.Messaging.Core.Settings.JniPeerMembers'.", Justification = "https://github.com/dotnet/android-libraries/issues/273")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the Java.Interop runtime reach the member table for this type when it
			// dispatches calls on Settings instances.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1051:Provide hidden `EditorBrowsableState.Advanced` alternative for member 'Com.Dortevik.Messaging.Core.Settings.ThresholdClass'.", Justification = "https://github.com/dotnet/android-libraries/issues/273")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Threshold class and type mark the Java and managed types where these bindings stop;
			// the runtime uses them to tell whether an instance is a managed subclass of Settings.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1051:Provide hidden `EditorBrowsableState.Advanced` alternative for member 'Com.Dortevik.Messaging.Core.Settings.ThresholdType'.", Justification = "https://github.com/dotnet/android-libraries/issues/273")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed peer type recorded in _members, which is Settings itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating one. The transfer value says
		/// whether this peer takes ownership of the reference or only borrows it.
		/// </summary>
		protected Settings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each cb_ field caches one marshalling delegate; the Register attribute on the matching
		/// accessor names the Get...Handler method that produces it when the runtime registers
		/// native methods for a managed subclass.
		/// </summary>
		static Delegate? cb_getAuthCode;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first call and the cached instance is returned on later
		/// calls.
		/// </summary>
		static Delegate GetGetAuthCodeHandler ()
		{
			if (cb_getAuthCode == null)
				cb_getAuthCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAuthCode);
			return cb_getAuthCode;
		}

		/// <summary>
		/// Entry point when Java calls getAuthCode on an object backed by a managed subclass. The
		/// managed peer is looked up without taking ownership of the caller's reference, and the
		/// virtual property runs so an override applies. The string is returned as a new Java local
		/// reference for the caller.
		/// </summary>
		static IntPtr n_GetAuthCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AuthCode);
		}
#pragma warning restore 0169

		static Delegate? cb_getAuthenticationDelegate;
#pragma warning disable 0169
		static Delegate GetGetAuthenticationDelegateHandler ()
		{
			if (cb_getAuthenticationDelegate == null)
				cb_getAuthenticationDelegate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAuthenticationDelegate);
			return cb_getAuthenticationDelegate;
		}

		/// <summary>
		/// Same reverse path for the delegate getter; ToLocalJniHandle hands Java a fresh local
		/// reference to the managed property's result.
		/// </summary>
		static IntPtr n_GetAuthenticationDelegate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AuthenticationDelegate);
		}
#pragma warning restore 0169

		static Delegate? cb_setAuthenticationDelegate_Lcom_dortevik_messaging_core_AuthenticationDelegate_;
#pragma warning disable 0169
		static Delegate GetSetAuthenticationDelegate_Lcom_dortevik_messaging_core_AuthenticationDelegate_Handler ()
		{
			if (cb_setAuthenticationDelegate_Lcom_dortevik_messaging_core_AuthenticationDelegate_ == null)
				cb_setAuthenticationDelegate_Lcom_dortevik_messaging_core_AuthenticationDelegate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAuthenticationDelegate_Lcom_dortevik_messaging_core_AuthenticationDelegate_);
			return cb_setAuthenticationDelegate_Lcom_dortevik_messaging_core_AuthenticationDelegate_;
		}

		/// <summary>
		/// Java passes the new delegate as native_p0.
		/// </summary>
		static void n_SetAuthenticationDelegate_Lcom_dortevik_messaging_core_AuthenticationDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming reference belongs to the Java caller, so it is wrapped with
			// DoNotTransfer; a null reference yields a null interface value.
			global::Com.Dortevik.Messaging.Core.IAuthenticationDelegate? p0 = (global::Com.Dortevik.Messaging.Core.IAuthenticationDelegate?)global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IAuthenticationDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AuthenticationDelegate = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_getFileProviderAuthorities;
#pragma warning disable 0169
		static Delegate GetGetFileProviderAuthoritiesHandler ()
		{
			if (cb_getFileProviderAuthorities == null)
				cb_getFileProviderAuthorities = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFileProviderAuthorities);
			return cb_getFileProviderAuthorities;
		}

		/// <summary>
		/// Reverse path for FileProviderAuthorities: the managed property value is copied into a
		/// new Java string returned to the caller.
		/// </summary>
		static IntPtr n_GetFileProviderAuthorities (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.FileProviderAuthorities);
		}
#pragma warning restore 0169

		static Delegate? cb_setFileProviderAuthorities_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFileProviderAuthorities_Ljava_lang_String_Handler ()
		{
			if (cb_setFileProviderAuthorities_Ljava_lang_String_ == null)
				cb_setFileProviderAuthorities_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFileProviderAuthorities_Ljava_lang_String_);
			return cb_setFileProviderAuthorities_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the new value as native_p0.
		/// </summary>
		static void n_SetFileProviderAuthorities_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string without releasing it, since the caller still owns
			// native_p0.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FileProviderAuthorities = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_isFirebaseCloudMessagingAutoRegistrationEnabled;
#pragma warning disable 0169
		static Delegate GetIsFirebaseCloudMessagingAutoRegistrationEnabledHandler ()
		{
			if (cb_isFirebaseCloudMessagingAutoRegistrationEnabled == null)
				cb_isFirebaseCloudMessagingAutoRegistrationEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirebaseCloudMessagingAutoRegistrationEnabled);
			return cb_isFirebaseCloudMessagingAutoRegistrationEnabled;
		}

		/// <summary>
		/// Boolean callbacks return the managed value directly with no reference handling.
		/// </summary>
		static bool n_IsFirebaseCloudMessagingAutoRegistrationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FirebaseCloudMessagingAutoRegistrationEnabled;
		}
#pragma warning restore 0169

		static Delegate? cb_setFirebaseCloudMessagingAutoRegistrationEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetFirebaseCloudMessagingAutoRegistrationEnabled_ZHandler ()
		{
			if (cb_setFirebaseCloudMessagingAutoRegistrationEnabled_Z == null)
				cb_setFirebaseCloudMessagingAutoRegistrationEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFirebaseCloudMessagingAutoRegistrationEnabled_Z);
			return cb_setFirebaseCloudMessagingAutoRegistrationEnabled_Z;
		}

		/// <summary>
		/// Forwards the Java boolean argument to the managed setter, which in turn invokes the Java
		/// setter through _members.
		/// </summary>
		static void n_SetFirebaseCloudMessagingAutoRegistrationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FirebaseCloudMessagingAutoRegistrationEnabled = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_getIntegrationId;
#pragma warning disable 0169
		static Delegate GetGetIntegrationIdHandler ()
		{
			if (cb_getIntegrationId == null)
				cb_getIntegrationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIntegrationId);
			return cb_getIntegrationId;
		}

		/// <summary>
		/// Only a getter callback exists for IntegrationId, matching its read-only property.
		/// </summary>
		static IntPtr n_GetIntegrationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.IntegrationId);
		}
#pragma warning restore 0169

		static Delegate? cb_getMapsApiKey;
#pragma warning disable 0169
		static Delegate GetGetMapsApiKeyHandler ()
		{
			if (cb_getMapsApiKey == null)
				cb_getMapsApiKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMapsApiKey);
			return cb_getMapsApiKey;
		}

		/// <summary>
		/// Copies the managed MapsApiKey into a new Java string for the caller.
		/// </summary>
		static IntPtr n_GetMapsApiKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MapsApiKey);
		}
#pragma warning restore 0169

		static Delegate? cb_setMapsApiKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMapsApiKey_Ljava_lang_String_Handler ()
		{
			if (cb_setMapsApiKey_Ljava_lang_String_ == null)
				cb_setMapsApiKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMapsApiKey_Ljava_lang_String_);
			return cb_setMapsApiKey_Ljava_lang_String_;
		}

		/// <summary>
		/// The caller keeps ownership of native_p0; only a managed copy of the string is passed to
		/// the setter.
		/// </summary>
		static void n_SetMapsApiKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.MapsApiKey = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_getRegion;
#pragma warning disable 0169
		static Delegate GetGetRegionHandler ()
		{
			if (cb_getRegion == null)
				cb_getRegion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRegion);
			return cb_getRegion;
		}

		/// <summary>
		/// Returns the managed Region as a new Java local reference.
		/// </summary>
		static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Region);
		}
#pragma warning restore 0169

		static Delegate? cb_setRegion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRegion_Ljava_lang_String_Handler ()
		{
			if (cb_setRegion_Ljava_lang_String_ == null)
				cb_setRegion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRegion_Ljava_lang_String_);
			return cb_setRegion_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the caller's string reference without taking ownership and assigns the copy to
		/// Region.
		/// </summary>
		static void n_SetRegion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Region = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_getServiceBaseUrl;
#pragma warning disable 0169
		static Delegate GetGetServiceBaseUrlHandler ()
		{
			if (cb_getServiceBaseUrl == null)
				cb_getServiceBaseUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServiceBaseUrl);
			return cb_getServiceBaseUrl;
		}

		/// <summary>
		/// Returns the managed ServiceBaseUrl as a new Java local reference.
		/// </summary>
		static IntPtr n_GetServiceBaseUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ServiceBaseUrl);
		}
#pragma warning restore 0169

		static Delegate? cb_setServiceBaseUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetServiceBaseUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setServiceBaseUrl_Ljava_lang_String_ == null)
				cb_setServiceBaseUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetServiceBaseUrl_Ljava_lang_String_);
			return cb_setServiceBaseUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Last reverse path: copies the Java argument and assigns it through the managed
		/// ServiceBaseUrl setter.
		/// </summary>
		static void n_SetServiceBaseUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ServiceBaseUrl = p0;
		}
#pragma warning restore 0169
	}
}
