/*
 * Wraps a Java FormAction object so managed code can read and write its form fields list, its
 * message and its submitted flag through JNI. Each property accessor calls the matching Java
 * virtual method through the shared _members table, using a "name.signature" key. Each accessor
 * also has a static n_ callback and a lazily cached delegate, named in its Register attribute, so
 * Java calls to getFields, setMessage and the rest reach the managed property and any managed
 * override. Lists cross the boundary as java.util.List through JavaList, the message crosses as a
 * Java object handle, and the flag crosses as a JNI boolean.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FormAction']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/FormAction", DoNotGenerateAcw=true)]
	public class FormAction : global::Com.Dortevik.Messaging.Core.Model.MessageAction {
		/// <summary>
		/// Each cached delegate serves one Java method and stays null until its Get...Handler
		/// method first builds it. Keeping it in a static field keeps it reachable while Java may
		/// still call it.
		/// </summary>
		static Delegate cb_getFields;
		static Delegate cb_setFields_Ljava_util_List_;
		static Delegate cb_getMessage;
		static Delegate cb_setMessage_Lcom_dortevik_messaging_core_model_MessageDto_;
		static Delegate cb_isSubmitted;
		static Delegate cb_setSubmitted_Z;
		/// <summary>
		/// Hides the base class's class_ref so that code in this type gets FormAction's own Java
		/// class handle rather than MessageAction's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "MarshalMembers() is only referenced when marshaling member info, which " +
				"implies static registration.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this type's member table, so the base binding machinery resolves methods
			// against FormAction's Java class instead of the base class's.
			get { return _members; } 
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "MarshalMembers() is only referenced when marshaling member info, which " +
				"implies static registration.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "MarshalMembers() is only referenced when marshaling member info, which " +
				"implies static registration.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Together with ThresholdClass, this gives the base binding machinery FormAction's
			// managed type and Java class, read from the same _members table.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. The transfer value tells the base whether
		/// this wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "MarshalMembers() is only referenced when marshaling member info, which " +
				"implies static registration.")]
		protected FormAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "MarshalMembers() is only referenced when marshaling member info, which " +
				"implies static registration.")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FormAction () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a handle is normally absent here. If an
			// activation path has already bound a Java object, no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;


			try {
				JniObjectReference o;
				// Uses the runtime type rather than typeof(FormAction), so a managed subclass gets
				// its own Java peer class created. "()V" selects the no-argument Java constructor.
				o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The new local reference becomes the wrapper's handle before FinishCreateInstance
				// runs the constructor, so the Java object is already bound to this wrapper at
				// that point.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The delegate is built once, on the first request, and the same instance is returned on
		/// every later call.
		/// </summary>
		static Delegate GetGetFieldsHandler ()
		{
			if (cb_getFields == null)
				cb_getFields = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFields);
			return cb_getFields;
		}

		/// <summary>
		/// Runs when Java calls getFields. It finds the existing wrapper without taking ownership
		/// of native__this, reads the managed Fields property, which may be overridden, and returns
		/// a new local reference to a Java list.
		/// </summary>
		static IntPtr n_GetFields (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.FormAction __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.FormAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto>.ToLocalJniHandle (__this.Fields);
		}

		static Delegate GetSetFields_Ljava_util_List_Handler ()
		{
			if (cb_setFields_Ljava_util_List_ == null)
				cb_setFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFields_Ljava_util_List_);
			return cb_setFields_Ljava_util_List_;
		}

		static void n_SetFields_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Model.FormAction __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.FormAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java still owns native_p0, so the list is wrapped with DoNotTransfer. A zero handle
			// yields null, which is then assigned to Fields unchanged.
			global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto>? p0 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Fields = p0!;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "MarshalMembers() is only referenced when marshaling member info, which " +
				"implies static registration.")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto> Fields {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FormAction']/method[@name='getFields' and count(parameter)=0]"
			[Register ("getFields", "()Ljava/util/List;", "GetGetFieldsHandler")]
			get {
				try {
					// With TransferLocalRef, the returned JavaList wrapper takes over the local
					// reference that the Java call produced, so that reference is released along
					// with the wrapper.
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFields.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FormAction']/method[@name='setFields' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[Register ("setFields", "(Ljava/util/List;)V", "GetSetFields_Ljava_util_List_Handler")]
			set {
				// Converting the managed list creates a local reference that this setter owns. The
				// finally block deletes it even if the Java call throws.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.FormFieldDto>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setFields.(Ljava/util/List;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has finished with its
					// converted copy.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage == null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessage);
			return cb_getMessage;
		}

		static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.FormAction __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.FormAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed Message property into a new local handle, which is returned to
			// the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Message);
		}

		static Delegate GetSetMessage_Lcom_dortevik_messaging_core_model_MessageDto_Handler ()
		{
			if (cb_setMessage_Lcom_dortevik_messaging_core_model_MessageDto_ == null)
				cb_setMessage_Lcom_dortevik_messaging_core_model_MessageDto_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMessage_Lcom_dortevik_messaging_core_model_MessageDto_);
			return cb_setMessage_Lcom_dortevik_messaging_core_model_MessageDto_;
		}

		static void n_SetMessage_Lcom_dortevik_messaging_core_model_MessageDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Model.FormAction __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.FormAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java MessageDto without taking its reference. A zero handle gives
			// null despite the null-forgiving operator.
			global::Com.Dortevik.Messaging.Core.Model.MessageDto p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.MessageDto> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Message = p0;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "MarshalMembers() is only referenced when marshaling member info, which " +
				"implies static registration.")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.MessageDto Message {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FormAction']/method[@name='getMessage' and count(parameter)=0]"
			[Register ("getMessage", "()Lcom/dortevik/messaging/core/model/MessageDto;", "GetGetMessageHandler")]
			get {
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMessage.()Lcom/dortevik/messaging/core/model/MessageDto;", this, null);
					// TransferLocalRef lets the returned wrapper take over the reference produced
					// by getMessage.
					return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.MessageDto> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FormAction']/method[@name='setMessage' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.model.MessageDto']]"
			[Register ("setMessage", "(Lcom/dortevik/messaging/core/model/MessageDto;)V", "GetSetMessage_Lcom_dortevik_messaging_core_model_MessageDto_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null message is passed as a null JNI reference. Otherwise the wrapper's
					// existing handle is passed directly, so no local reference is created and,
					// unlike the Fields setter, nothing has to be deleted.
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMessage.(Lcom/dortevik/messaging/core/model/MessageDto;)V", this, __args);
				} finally {
					// Keeps value alive until the Java call returns, so its handle stays valid
					// during the call.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetIsSubmittedHandler ()
		{
			if (cb_isSubmitted == null)
				cb_isSubmitted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSubmitted);
			return cb_isSubmitted;
		}

		static bool n_IsSubmitted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.FormAction __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.FormAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed Submitted property, honouring any managed override, as the JNI
			// boolean that Java expects from isSubmitted.
			return __this.Submitted;
		}

		static Delegate GetSetSubmitted_ZHandler ()
		{
			if (cb_setSubmitted_Z == null)
				cb_setSubmitted_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSubmitted_Z);
			return cb_setSubmitted_Z;
		}

		static void n_SetSubmitted_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dortevik.Messaging.Core.Model.FormAction __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.FormAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Submitted = p0;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "MarshalMembers() is only referenced when marshaling member info, which " +
				"implies static registration.")]
		public virtual unsafe bool Submitted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FormAction']/method[@name='isSubmitted' and count(parameter)=0]"
			[Register ("isSubmitted", "()Z", "GetIsSubmittedHandler")]
			get {
				try {
					// Calls Java isSubmitted with the "()Z" signature, which returns a primitive
					// boolean, so no reference has to be managed.
					bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSubmitted.()Z", this, null);
					return __result;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FormAction']/method[@name='setSubmitted' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSubmitted", "(Z)V", "GetSetSubmitted_ZHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is passed as a primitive argument, so, unlike the reference-typed
					// setters, there is nothing to release or keep alive afterwards.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSubmitted.(Z)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Binds the Java class path to the managed type. The constructor and every accessor look
		/// up methods through this table by their "name.signature" strings, so those strings must
		/// match the Java class exactly or the lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/FormAction", typeof (FormAction));
	}
}
