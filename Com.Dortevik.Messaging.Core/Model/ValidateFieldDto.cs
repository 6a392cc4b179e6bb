/*
 * Binds the Java class com/dortevik/messaging/core/model/ValidateFieldDto, which, unlike the other
 * model types here, is not marked serializable. It exposes three void overloads of A, taking a
 * FormResponseDto, MessageDto or SenderDto. Each overload passes its argument's Java handle to the
 * matching Java overload of a, chosen by the JNI signature in its id string. Each overload also
 * has its own cached handler delegate and n_ callback, named after the parameter type, so a
 * managed subclass can override any one of them and receive Java calls to that overload.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ValidateFieldDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/ValidateFieldDto", DoNotGenerateAcw=true)]
	public class ValidateFieldDto : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class by name once; the three A overloads share it, but each caches
		/// its own method ID.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/ValidateFieldDto", typeof (ValidateFieldDto));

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

		protected ValidateFieldDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ValidateFieldDto']/constructor[@name='ValidateFieldDto' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ValidateFieldDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guard for peers whose Java object already exists, such as a managed subclass
			// instance that Java constructed; without it a second Java object would be created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor only after the handle is stored, so the
			// constructor call targets this peer's object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Each overload needs its own delegate field because each handler wraps a different n_
		/// method.
		/// </summary>
		static Delegate cb_a_Lcom_dortevik_messaging_core_model_FormResponseDto_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_dortevik_messaging_core_model_FormResponseDto_Handler ()
		{
			// Created lazily on the first lookup and then reused for every later request.
			if (cb_a_Lcom_dortevik_messaging_core_model_FormResponseDto_ == null)
				cb_a_Lcom_dortevik_messaging_core_model_FormResponseDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_dortevik_messaging_core_model_FormResponseDto_);
			return cb_a_Lcom_dortevik_messaging_core_model_FormResponseDto_;
		}

		static void n_A_Lcom_dortevik_messaging_core_model_FormResponseDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Model.ValidateFieldDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ValidateFieldDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped with DoNotTransfer because the local reference belongs to
			// the JNI call frame; a null Java argument becomes a null p0.
			global::Com.Dortevik.Messaging.Core.Model.FormResponseDto p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.FormResponseDto> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ValidateFieldDto']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.model.FormResponseDto']]"
		[global::Android.Runtime.Register ("a", "(Lcom/dortevik/messaging/core/model/FormResponseDto;)V", "GetA_Lcom_dortevik_messaging_core_model_FormResponseDto_Handler")]
		public virtual unsafe void A (global::Com.Dortevik.Messaging.Core.Model.FormResponseDto p0)
		{
			// The parameter type in this signature is what picks the FormResponseDto overload of a
			// on the Java side.
			const string __id = "a.(Lcom/dortevik/messaging/core/model/FormResponseDto;)V";
			try {
				// One-slot argument buffer on the stack, valid only for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed as a null Java reference; the cast to Java.Lang.Object
				// reaches its Handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its wrapper cannot be
				// finalized and its handle freed while Java is still using the raw pointer.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_a_Lcom_dortevik_messaging_core_model_MessageDto_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_dortevik_messaging_core_model_MessageDto_Handler ()
		{
			if (cb_a_Lcom_dortevik_messaging_core_model_MessageDto_ == null)
				cb_a_Lcom_dortevik_messaging_core_model_MessageDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_dortevik_messaging_core_model_MessageDto_);
			return cb_a_Lcom_dortevik_messaging_core_model_MessageDto_;
		}

		static void n_A_Lcom_dortevik_messaging_core_model_MessageDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Model.ValidateFieldDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ValidateFieldDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MessageDto argument is wrapped without taking ownership and then dispatched to
			// A, which may be a managed override.
			global::Com.Dortevik.Messaging.Core.Model.MessageDto p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.MessageDto> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ValidateFieldDto']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.model.MessageDto']]"
		[global::Android.Runtime.Register ("a", "(Lcom/dortevik/messaging/core/model/MessageDto;)V", "GetA_Lcom_dortevik_messaging_core_model_MessageDto_Handler")]
		public virtual unsafe void A (global::Com.Dortevik.Messaging.Core.Model.MessageDto p0)
		{
			const string __id = "a.(Lcom/dortevik/messaging/core/model/MessageDto;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Follows the same virtual-or-direct dispatch rule as the getters in the other
				// model types, so a subclass override calling base.A(p0) reaches Java instead of
				// recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_a_Lcom_dortevik_messaging_core_model_SenderDto_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_dortevik_messaging_core_model_SenderDto_Handler ()
		{
			if (cb_a_Lcom_dortevik_messaging_core_model_SenderDto_ == null)
				cb_a_Lcom_dortevik_messaging_core_model_SenderDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_dortevik_messaging_core_model_SenderDto_);
			return cb_a_Lcom_dortevik_messaging_core_model_SenderDto_;
		}

		static void n_A_Lcom_dortevik_messaging_core_model_SenderDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Model.ValidateFieldDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ValidateFieldDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the SenderDto argument without taking ownership before calling the managed A,
			// mirroring the other two callbacks.
			global::Com.Dortevik.Messaging.Core.Model.SenderDto p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.SenderDto> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ValidateFieldDto']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.model.SenderDto']]"
		[global::Android.Runtime.Register ("a", "(Lcom/dortevik/messaging/core/model/SenderDto;)V", "GetA_Lcom_dortevik_messaging_core_model_SenderDto_Handler")]
		public virtual unsafe void A (global::Com.Dortevik.Messaging.Core.Model.SenderDto p0)
		{
			// The signature selects the SenderDto overload; reusing another overload's id here
			// would call the wrong Java method.
			const string __id = "a.(Lcom/dortevik/messaging/core/model/SenderDto;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Needed because reading the handle into the buffer is the last managed use of p0
				// before the native call, after which the wrapper could otherwise be collected.
				GC.KeepAlive (p0);
			}
		}

	}
}
