/*
 * Wraps a JNI handle to a Java object of type com/dortevik/messaging/core/service/f so managed
 * code can call it through IF, and routes Java calls back to managed implementations. The
 * constructor checks the handle's type, and method IDs are looked up lazily against the instance's
 * runtime class and cached per instance. The two outgoing methods share the Java name a: one
 * passes a MessageDto peer handle, and the other converts a managed string into a temporary Java
 * string for the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Service {

	/// <summary>
	/// Managed wrapper for a Java object implementing com/dortevik/messaging/core/service/f. Its
	/// class_ref lifetime follows the same rules as IAInvoker: created in the constructor and
	/// released once in Dispose.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/dortevik/messaging/core/service/f", DoNotGenerateAcw=true)]
	internal class IFInvoker : global::Java.Lang.Object, global::Com.Dortevik.Messaging.Core.Service.IF {
		IntPtr class_ref;

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.Dortevik.Messaging.Core.Service.IF? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IF> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle against the registered type f before the base constructor keeps it. A
		/// mismatch throws InvalidCastException naming both classes.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				             JNIEnv.GetClassNameFromInstance (handle), "com.dortevik.messaging.core.service.f"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass gives a local reference, which is promoted to a global one for method
		/// lookups while the local copy is freed immediately.
		/// </summary>
		public IFInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Per-instance cache of the method ID for a(MessageDto), zero until the first call.
		/// </summary>
		IntPtr id_a_Lcom_dortevik_messaging_core_model_MessageDto_;
		static Delegate? cb_a_Lcom_dortevik_messaging_core_model_MessageDto_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_dortevik_messaging_core_model_MessageDto_Handler ()
		{
			if (cb_a_Lcom_dortevik_messaging_core_model_MessageDto_ is null)
				cb_a_Lcom_dortevik_messaging_core_model_MessageDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_dortevik_messaging_core_model_MessageDto_);
			return cb_a_Lcom_dortevik_messaging_core_model_MessageDto_;
		}

		/// <summary>
		/// The handles stay owned by the Java call that supplied them, hence DoNotTransfer.
		/// </summary>
		static void n_A_Lcom_dortevik_messaging_core_model_MessageDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Service.IF __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Model.MessageDto? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.MessageDto> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0!);
		}
#pragma warning restore 0169

		public unsafe void A (global::Com.Dortevik.Messaging.Core.Model.MessageDto? p0)
		{
			if (id_a_Lcom_dortevik_messaging_core_model_MessageDto_ == IntPtr.Zero)
				id_a_Lcom_dortevik_messaging_core_model_MessageDto_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/dortevik/messaging/core/model/MessageDto;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_a_Lcom_dortevik_messaging_core_model_MessageDto_, __args);
		}

		/// <summary>
		/// Cache for the String overload of a. Both overloads share the Java name, so only the
		/// descriptor (Ljava/lang/String;)V tells them apart.
		/// </summary>
		IntPtr id_a_Ljava_lang_String_;
		static Delegate? cb_a_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetA_Ljava_lang_String_Handler ()
		{
			if (cb_a_Ljava_lang_String_ is null)
				cb_a_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Ljava_lang_String_);
			return cb_a_Ljava_lang_String_;
		}

		static void n_A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Service.IF __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetString reads the Java string into a managed string and leaves the
			// reference with the caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// A managed string has no Java handle, so NewString creates a java.lang.String local
		/// reference for the call.
		/// </summary>
		public unsafe void A (string? p0)
		{
			if (id_a_Ljava_lang_String_ == IntPtr.Zero)
				id_a_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_a_Ljava_lang_String_, __args);
			// Frees the local string reference once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Pairs the JNI name f with IFInvoker. java_class_ref and JniPeerMembers both read from
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/service/f", typeof (IFInvoker));
	}
}
