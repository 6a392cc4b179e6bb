/*
 * Exposes a Serializable Java class that holds one string. The string can be set through the
 * constructor or a(String) and read through a(). Unlike the Double accessors in CoordinatesDto,
 * every string crossing into Java is first copied into a new Java string. The code that makes the
 * copy owns that local reference and deletes it in finally. Strings coming from Java are read with
 * GetString, which takes over the reference only when it is a returned value. Calls from Java
 * reach managed overrides through n_A and n_A_Ljava_lang_String_, whose delegates are cached per
 * signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Com.Dortevik.Messaging.Core.Model;

namespace Com.Dortevik.Messaging.Core.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='DisplaySettingsDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/DisplaySettingsDto", DoNotGenerateAcw=true)]
	public partial class DisplaySettingsDto : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Shared by every member for the class lookup and the cached method IDs. The class path
		/// must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/DisplaySettingsDto", typeof (DisplaySettingsDto));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "930046dea903e0222562ee10c1bd3422af3c153d")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "930046dea903e0222562ee10c1bd3422af3c153d")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "930046dea903e0222562ee10c1bd3422af3c153d")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing reference rather than constructing a new Java object.
		/// </summary>
		protected DisplaySettingsDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='DisplaySettingsDto']/constructor[@name='DisplaySettingsDto' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DisplaySettingsDto ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves an already bound Java instance as it is instead of creating another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='DisplaySettingsDto']/constructor[@name='DisplaySettingsDto' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe DisplaySettingsDto (string? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns before allocating anything when a handle is already set, so NewString is
			// never called for an object that won't be built.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p0 into a new Java string and gets a local reference to it; a null p0 gives a
			// zero handle. This code owns the reference, so the finally block deletes it.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// SetHandle runs before FinishCreateInstance so that Java constructor callbacks
				// see this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the local string reference even if construction throws, so the local
				// reference table does not fill up.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_a;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_A once, on the first request from the registration named in
		/// A's Register attribute.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a is null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.DisplaySettingsDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.DisplaySettingsDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the string from A into a new Java string, whose local reference is returned
			// to Java. A null result becomes a zero handle.
			return global::Android.Runtime.JNIEnv.NewString (__this.A ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='DisplaySettingsDto']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Ljava/lang/String;", "GetAHandler")]
		public virtual unsafe string? A ()
		{
			const string __id = "a.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Reads the Java string into a managed string and frees the returned local
				// reference because of TransferLocalRef. A null from Java becomes null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_a_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetA_Ljava_lang_String_Handler ()
		{
			// Kept apart from cb_a because the setter's native shape is different: it takes an
			// argument and returns nothing.
			if (cb_a_Ljava_lang_String_ is null)
				cb_a_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Ljava_lang_String_);
			return cb_a_Ljava_lang_String_;
		}

		static void n_A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Model.DisplaySettingsDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.DisplaySettingsDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer only reads the caller's string; the reference stays with the JNI
			// frame.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='DisplaySettingsDto']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)V", "GetA_Ljava_lang_String_Handler")]
		public virtual unsafe void A (string? p0)
		{
			const string __id = "a.(Ljava/lang/String;)V";
			// A fresh Java copy of p0 is made for each call, and zero is used for null.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The signature in __id selects the String setter overload of a.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the copy made for this call. Unlike a lent Double handle, this reference
				// was created here and must be deleted here.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
