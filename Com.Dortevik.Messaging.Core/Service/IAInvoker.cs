/*
 * Wraps a JNI handle to a Java object of type com/dortevik/messaging/core/service/a so managed
 * code can call it through the IA interface, and routes calls from Java back to managed
 * implementations. The constructor checks the handle's type, then keeps a global reference to the
 * object's runtime class. Each outgoing method finds its JNI method ID against that class on first
 * use, caches it per instance, packs the arguments into a stack array and calls CallVoidMethod.
 * Each incoming path pairs a static n_ function with a lazily built, statically cached delegate.
 * Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Service {

	/// <summary>
	/// Managed wrapper that lets C# call a Java object implementing
	/// com/dortevik/messaging/core/service/a. The n_ methods carry calls from Java back into the
	/// managed IA object. DoNotGenerateAcw stops the build from creating a Java-side class for this
	/// type.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/dortevik/messaging/core/service/a", DoNotGenerateAcw=true)]
	internal class IAInvoker : global::Java.Lang.Object, global::Com.Dortevik.Messaging.Core.Service.IA {
		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, not the registered
		/// interface type, so method IDs resolve against the concrete implementation. It is set
		/// once in the constructor and released in Dispose, where IntPtr.Zero marks that no
		/// reference is held.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class reference owned by the shared _members descriptor for the registered type.
		/// Validate tests handles against it, and this class never deletes it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the static descriptor to the Java.Lang.Object base, so all instances share one
		/// type registration. The attributes only hide the member from debuggers and editor
		/// completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the instance's runtime class to the base class, paired with ThresholdType below.
		/// Because it returns class_ref, it reads IntPtr.Zero after Dispose.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type paired with the threshold class, taken from _members, which was built with
		/// typeof(IAInvoker).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the inherited GetObject so callers receive the handle typed as IA. An existing
		/// managed peer for the handle is reused when there is one, and transfer decides whether
		/// the handle's reference is taken over or left with the caller.
		/// </summary>
		public static new global::Com.Dortevik.Messaging.Core.Service.IA? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException before the base object keeps it. The message names the handle's
		/// actual class and the expected dotted type name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Checks against the type registered in _members, not the instance's own class, so any
			// implementation of com/dortevik/messaging/core/service/a passes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				             JNIEnv.GetClassNameFromInstance (handle), "com.dortevik.messaging.core.service.a"));
			// Returns the handle unchanged so the check can sit inline in the constructor's base
			// call.
			return handle;
		}

		/// <summary>
		/// Frees the global class reference before the base dispose runs. The zero check and reset
		/// make a second Dispose a no-op for class_ref.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) runs before the base constructor. Once it passes, the base stores the
		/// handle according to transfer, and the body reads it back through Handle.
		/// </summary>
		public IAInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference for the wrapper's lifetime, and the
			// local copy is deleted at once so it does not take up a local reference slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Per-instance cache of the method ID for a(Response, MessageDto, BrandMessengerCallback),
		/// where zero means not yet looked up. It is an instance field because it is resolved
		/// against this instance's class_ref.
		/// </summary>
		IntPtr id_a_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
		/// <summary>
		/// Static cache of the delegate that wraps the n_ function below. It is shared by all
		/// instances, and this field keeps the delegate reachable so the garbage collector does not
		/// reclaim it.
		/// </summary>
		static Delegate? cb_a_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call and returns that same instance afterwards. The
		/// cast must name a delegate type with exactly n_A's shape: two IntPtr for the JNI
		/// environment and the target, then one IntPtr per Java argument (three here), and a void
		/// return.
		/// </summary>
		static Delegate GetA_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_Handler ()
		{
			if (cb_a_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_ == null)
				cb_a_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_A_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_);
			return cb_a_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_;
		}

		/// <summary>
		/// Entry point when Java calls a on this object. Each handle is read with DoNotTransfer
		/// because JNI local references passed into a native method belong to that call and are
		/// freed when it returns, so taking ownership would free them twice.
		/// </summary>
		static void n_A_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Resolves the managed IA peer registered for the Java target handle.
			global::Com.Dortevik.Messaging.Core.Service.IA __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.BrandMessengerCallbackResponse? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.BrandMessengerCallbackResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dortevik.Messaging.Core.Model.MessageDto? p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.MessageDto> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback? p2 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback> (native_p2, JniHandleOwnership.DoNotTransfer);
			// A Java null argument reaches this point as null. The ! operators only silence
			// nullable warnings and add no check, so implementations of A can receive null.
			__this.A (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java method a with descriptor
		/// (Lcom/dortevik/messaging/core/BrandMessengerCallback$Response;Lcom/dortevik/messaging/core/model/MessageDto;Lcom/dortevik/messaging/core/BrandMessengerCallback;)V,
		/// where $ marks the nested Response class. The overloads of A share the Java name a and
		/// differ only by descriptor, so the string must match the Java method exactly or the first
		/// lookup fails.
		/// </summary>
		public unsafe void A (global::Com.Dortevik.Messaging.Core.BrandMessengerCallbackResponse? p0, global::Com.Dortevik.Messaging.Core.Model.MessageDto? p1, global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback? p2)
		{
			if (id_a_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_ == IntPtr.Zero)
				id_a_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/dortevik/messaging/core/BrandMessengerCallback$Response;Lcom/dortevik/messaging/core/model/MessageDto;Lcom/dortevik/messaging/core/BrandMessengerCallback;)V");
			// The argument block lives on the stack for this call only. Its length must equal the
			// descriptor's parameter count (3 here), and the slots follow declaration order.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// CallVoidMethod dispatches virtually on Handle, so an override in the implementing
			// Java class is the one that runs.
			JNIEnv.CallVoidMethod  (Handle, id_a_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_, __args);
		}

		/// <summary>
		/// Method ID cache for a(CardSummaryDto), resolved lazily against class_ref in the same way
		/// as the others.
		/// </summary>
		IntPtr id_a_Lcom_dortevik_messaging_core_model_CardSummaryDto_;
		static Delegate? cb_a_Lcom_dortevik_messaging_core_model_CardSummaryDto_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate pattern as above, with the one-argument shape _JniMarshal_PPL_V
		/// matching n_A's single object parameter.
		/// </summary>
		static Delegate GetA_Lcom_dortevik_messaging_core_model_CardSummaryDto_Handler ()
		{
			if (cb_a_Lcom_dortevik_messaging_core_model_CardSummaryDto_ is null)
				cb_a_Lcom_dortevik_messaging_core_model_CardSummaryDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_dortevik_messaging_core_model_CardSummaryDto_);
			return cb_a_Lcom_dortevik_messaging_core_model_CardSummaryDto_;
		}

		/// <summary>
		/// Wraps the single CardSummaryDto handle without taking ownership, then forwards to the
		/// managed overload.
		/// </summary>
		static void n_A_Lcom_dortevik_messaging_core_model_CardSummaryDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Service.IA __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Model.CardSummaryDto? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.CardSummaryDto> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor (Lcom/dortevik/messaging/core/model/CardSummaryDto;)V selects this
		/// overload of a. JValue(p0) passes the Java handle of the peer object, so no reference is
		/// created here that would need freeing.
		/// </summary>
		public unsafe void A (global::Com.Dortevik.Messaging.Core.Model.CardSummaryDto? p0)
		{
			if (id_a_Lcom_dortevik_messaging_core_model_CardSummaryDto_ == IntPtr.Zero)
				id_a_Lcom_dortevik_messaging_core_model_CardSummaryDto_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/dortevik/messaging/core/model/CardSummaryDto;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_a_Lcom_dortevik_messaging_core_model_CardSummaryDto_, __args);
		}

		/// <summary>
		/// Method ID cache for a(ConversationEventDto). This overload has the same arity as the
		/// CardSummaryDto one, so only the descriptor tells them apart.
		/// </summary>
		IntPtr id_a_Lcom_dortevik_messaging_core_model_ConversationEventDto_;
		static Delegate? cb_a_Lcom_dortevik_messaging_core_model_ConversationEventDto_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_dortevik_messaging_core_model_ConversationEventDto_Handler ()
		{
			if (cb_a_Lcom_dortevik_messaging_core_model_ConversationEventDto_ is null)
				cb_a_Lcom_dortevik_messaging_core_model_ConversationEventDto_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_dortevik_messaging_core_model_ConversationEventDto_);
			return cb_a_Lcom_dortevik_messaging_core_model_ConversationEventDto_;
		}

		/// <summary>
		/// Forwards a Java call carrying a ConversationEventDto to the matching managed overload,
		/// leaving the reference owned by Java.
		/// </summary>
		static void n_A_Lcom_dortevik_messaging_core_model_ConversationEventDto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Service.IA __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Model.ConversationEventDto? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConversationEventDto> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looks up a with the ConversationEventDto descriptor. If this string were copied from the
		/// CardSummaryDto overload, it would bind to the wrong Java method.
		/// </summary>
		public unsafe void A (global::Com.Dortevik.Messaging.Core.Model.ConversationEventDto? p0)
		{
			if (id_a_Lcom_dortevik_messaging_core_model_ConversationEventDto_ == IntPtr.Zero)
				id_a_Lcom_dortevik_messaging_core_model_ConversationEventDto_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/dortevik/messaging/core/model/ConversationEventDto;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_a_Lcom_dortevik_messaging_core_model_ConversationEventDto_, __args);
		}

		/// <summary>
		/// Method ID cache for the two-argument a(MessageActionDto, PaymentStatus).
		/// </summary>
		IntPtr id_a_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_;
		static Delegate? cb_a_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_;
#pragma warning disable 0169
		/// <summary>
		/// The marshal type _JniMarshal_PPLL_V gives two object slots, matching n_A's native_p0 and
		/// native_p1.
		/// </summary>
		static Delegate GetA_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_Handler ()
		{
			if (cb_a_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_ is null)
				cb_a_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_A_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_);
			return cb_a_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_;
		}

		static void n_A_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dortevik.Messaging.Core.Service.IA __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.Model.MessageActionDto? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.MessageActionDto> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dortevik.Messaging.Core.PaymentStatus? p1 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.PaymentStatus> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.A (p0!, p1!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor
		/// (Lcom/dortevik/messaging/core/model/MessageActionDto;Lcom/dortevik/messaging/core/PaymentStatus;)V
		/// with a two-slot stack array. Both arguments are passed as their existing peer handles.
		/// </summary>
		public unsafe void A (global::Com.Dortevik.Messaging.Core.Model.MessageActionDto? p0, global::Com.Dortevik.Messaging.Core.PaymentStatus? p1)
		{
			if (id_a_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_ == IntPtr.Zero)
				id_a_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/dortevik/messaging/core/model/MessageActionDto;Lcom/dortevik/messaging/core/PaymentStatus;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_a_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_, __args);
		}

		/// <summary>
		/// Method ID cache for onBrandMessengerConnectionStatusChanged. The Java name starts with a
		/// lowercase letter while the managed method is capitalised, and GetMethodID needs the Java
		/// spelling.
		/// </summary>
		IntPtr id_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
		static Delegate? cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
#pragma warning disable 0169
		static Delegate GetOnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_Handler ()
		{
			if (cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ is null)
				cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_);
			return cb_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_;
		}

		/// <summary>
		/// Converts the status handle to its managed peer and forwards it to
		/// OnBrandMessengerConnectionStatusChanged.
		/// </summary>
		static void n_OnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Service.IA __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBrandMessengerConnectionStatusChanged (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looks up the method by its Java name and descriptor, then passes the status object's
		/// handle unchanged.
		/// </summary>
		public unsafe void OnBrandMessengerConnectionStatusChanged (global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus? p0)
		{
			if (id_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ == IntPtr.Zero)
				id_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_ = JNIEnv.GetMethodID (class_ref, "onBrandMessengerConnectionStatusChanged", "(Lcom/dortevik/messaging/core/BrandMessengerConnectionStatus;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_, __args);
		}

		/// <summary>
		/// Method ID cache for onConversationsListUpdated. Its descriptor names only the raw
		/// java.util.List because Java generics are erased.
		/// </summary>
		IntPtr id_onConversationsListUpdated_Ljava_util_List_;
		static Delegate? cb_onConversationsListUpdated_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnConversationsListUpdated_Ljava_util_List_Handler ()
		{
			if (cb_onConversationsListUpdated_Ljava_util_List_ is null)
				cb_onConversationsListUpdated_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationsListUpdated_Ljava_util_List_);
			return cb_onConversationsListUpdated_Ljava_util_List_;
		}

		/// <summary>
		/// Incoming list callback. Unlike the other n_ functions, it wraps the argument as a typed
		/// list instead of a single peer object.
		/// </summary>
		static void n_OnConversationsListUpdated_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Service.IA __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the java.util.List handle as an IList of ConversationDto without owning the
			// reference.
			global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto> p0 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnConversationsListUpdated (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// A managed IList is not a Java object, so it has to be converted to a JNI reference
		/// before the call, and that reference freed afterwards.
		/// </summary>
		public unsafe void OnConversationsListUpdated (global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto> p0)
		{
			if (id_onConversationsListUpdated_Ljava_util_List_ == IntPtr.Zero)
				id_onConversationsListUpdated_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onConversationsListUpdated", "(Ljava/util/List;)V");
			// ToLocalJniHandle yields a local reference to a java.util.List holding p0's contents,
			// which this method must delete itself.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onConversationsListUpdated_Ljava_util_List_, __args);
			// Deleted only after CallVoidMethod returns, because Java may read the list during the
			// call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Method ID cache for onInitializationStatusChanged, looked up on first use.
		/// </summary>
		IntPtr id_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_;
		static Delegate? cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_;
#pragma warning disable 0169
		static Delegate GetOnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_Handler ()
		{
			if (cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ is null)
				cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_);
			return cb_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_;
		}

		/// <summary>
		/// Forwards the InitializationStatus handle to the managed implementation without taking
		/// ownership.
		/// </summary>
		static void n_OnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Service.IA __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.InitializationStatus? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.InitializationStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnInitializationStatusChanged (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Lcom/dortevik/messaging/core/InitializationStatus;)V. The status is passed
		/// as its existing peer handle.
		/// </summary>
		public unsafe void OnInitializationStatusChanged (global::Com.Dortevik.Messaging.Core.InitializationStatus? p0)
		{
			if (id_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ == IntPtr.Zero)
				id_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_ = JNIEnv.GetMethodID (class_ref, "onInitializationStatusChanged", "(Lcom/dortevik/messaging/core/InitializationStatus;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_, __args);
		}

		/// <summary>
		/// Method ID cache for onLoginComplete, paired with the static delegate cache below.
		/// </summary>
		IntPtr id_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_;
		static Delegate? cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_;
#pragma warning disable 0169
		static Delegate GetOnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_Handler ()
		{
			if (cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ is null)
				cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_);
			return cb_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_;
		}

		/// <summary>
		/// Converts the LoginResult handle to its managed peer and calls OnLoginComplete.
		/// </summary>
		static void n_OnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Service.IA __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.LoginResult? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.LoginResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoginComplete (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java onLoginComplete with the result object's handle.
		/// </summary>
		public unsafe void OnLoginComplete (global::Com.Dortevik.Messaging.Core.LoginResult? p0)
		{
			if (id_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ == IntPtr.Zero)
				id_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_ = JNIEnv.GetMethodID (class_ref, "onLoginComplete", "(Lcom/dortevik/messaging/core/LoginResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onLoginComplete_Lcom_dortevik_messaging_core_LoginResult_, __args);
		}

		/// <summary>
		/// Method ID cache for onLogoutComplete, zero until first use.
		/// </summary>
		IntPtr id_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_;
		static Delegate? cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_;
#pragma warning disable 0169
		static Delegate GetOnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_Handler ()
		{
			if (cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ is null)
				cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_);
			return cb_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_;
		}

		/// <summary>
		/// Converts the LogoutResult handle to its managed peer and calls OnLogoutComplete.
		/// </summary>
		static void n_OnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Service.IA __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Service.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dortevik.Messaging.Core.LogoutResult? p0 = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.LogoutResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLogoutComplete (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java onLogoutComplete with the result object's handle through a one-slot stack
		/// array.
		/// </summary>
		public unsafe void OnLogoutComplete (global::Com.Dortevik.Messaging.Core.LogoutResult? p0)
		{
			if (id_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ == IntPtr.Zero)
				id_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_ = JNIEnv.GetMethodID (class_ref, "onLogoutComplete", "(Lcom/dortevik/messaging/core/LogoutResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_, __args);
		}

		/// <summary>
		/// Pairs the JNI type name with IAInvoker. As a static initializer it is ready before any
		/// constructor calls Validate, which reaches it through java_class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/service/a", typeof (IAInvoker));
	}
}
