/*
 * Lets managed code call a Java object that implements the StoredPaymentComponentProvider
 * interface, and lets Java call a managed implementation of it, for each of the interface's two
 * "get" overloads. The constructor checks that the handle really implements the interface, then
 * keeps a global reference to the object's runtime class. Each managed Get uses that reference to
 * look up its JNI method ID on the first call and cache it. The static n_Get methods work the
 * other way: they wrap the raw handles coming from Java without taking ownership, call the managed
 * Get, and return a local handle to the result. Dispose frees the class reference before the base
 * type releases the peer.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Adyen.Checkout.Components {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='StoredPaymentComponentProvider']"
	[global::Android.Runtime.Register ("com/adyen/checkout/components/StoredPaymentComponentProvider", DoNotGenerateAcw=true)]
	internal class IStoredPaymentComponentProviderInvoker : global::Java.Lang.Object, global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider {

		/// <summary>
		/// Binds the Java interface name to this type. JniPeerMembers and ThresholdType read it,
		/// and java_class_ref resolves the interface class through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adyen/checkout/components/StoredPaymentComponentProvider", typeof (IStoredPaymentComponentProviderInvoker));

		/// <summary>
		/// This is the interface's class, not the object's concrete class. Only Validate uses it,
		/// for the instance-of check.
		/// </summary>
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
			// Returns the per-instance class reference taken in the constructor, not the interface
			// class held by _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance. The constructor sets it, Dispose deletes it and
		/// resets it to zero, and both Get methods pass it to GetMethodID.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for the handle. The transfer value decides whether the wrapper
		/// takes over the caller's reference.
		/// </summary>
		public static new global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider> (handle, transfer);
		}

		/// <summary>
		/// Validate runs as the argument to the base constructor, so a handle of the wrong type
		/// throws InvalidCastException before any peer is set up. The message names the handle's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.adyen.checkout.components.StoredPaymentComponentProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after deleting it means a second Dispose skips the delete, so the
			// reference is never freed twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The handle has already passed Validate when this body runs, so Handle is known to
		/// implement the interface.
		/// </summary>
		public IStoredPaymentComponentProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid inside the current JNI
			// frame. It is promoted to a global reference so it can be kept in the field, and the
			// local one is then deleted right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the five-argument Java-to-managed callback. It stays null until the
		/// handler below first creates it.
		/// </summary>
		static Delegate? cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetGet_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_Handler ()
		{
			// The delegate is built only once and then reused. The cast picks a delegate type that
			// matches n_Get's shape: seven IntPtr parameters and an IntPtr return.
			if (cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ == null)
				cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_L) n_Get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_);
			return cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Entry point called from Java. Every incoming handle is owned by the JNI caller, so all
		/// are wrapped with DoNotTransfer. The '!' on __this assumes Java always passes a live
		/// receiver.
		/// </summary>
		static IntPtr n_Get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_savedStateRegistryOwner, IntPtr native_viewModelStoreOwner, IntPtr native_paymentMethod, IntPtr native_configuration, IntPtr native_defaultArgs)
		{
			global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider __this = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.SavedState.ISavedStateRegistryOwner? savedStateRegistryOwner = global::Java.Lang.Object.GetObject<global::AndroidX.SavedState.ISavedStateRegistryOwner> (native_savedStateRegistryOwner, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Lifecycle.IViewModelStoreOwner? viewModelStoreOwner = global::Java.Lang.Object.GetObject<global::AndroidX.Lifecycle.IViewModelStoreOwner> (native_viewModelStoreOwner, JniHandleOwnership.DoNotTransfer);
			global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod> (native_paymentMethod, JniHandleOwnership.DoNotTransfer);
			// The configuration argument is wrapped as a plain Java object, even though the Java
			// signature declares a Configuration type. It is passed on to Get untyped.
			global::Java.Lang.Object? configuration = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_configuration, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle? defaultArgs = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_defaultArgs, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local handle that Java receives as the return
			// value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (savedStateRegistryOwner, viewModelStoreOwner, paymentMethod, configuration, defaultArgs));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the method ID. It stays IntPtr.Zero until the first call to this
		/// Get.
		/// </summary>
		IntPtr id_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_;
		public unsafe global::Java.Lang.Object? Get (global::AndroidX.SavedState.ISavedStateRegistryOwner? savedStateRegistryOwner, global::AndroidX.Lifecycle.IViewModelStoreOwner? viewModelStoreOwner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod, global::Java.Lang.Object? configuration, global::Android.OS.Bundle? defaultArgs)
		{
			// The descriptor lists five parameter types and returns PaymentComponent, while the
			// managed signature returns Java.Lang.Object. The order of __args below must match
			// this descriptor.
			if (id_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ == IntPtr.Zero)
				id_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "get", "(Landroidx/savedstate/SavedStateRegistryOwner;Landroidx/lifecycle/ViewModelStoreOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/components/base/Configuration;Landroid/os/Bundle;)Lcom/adyen/checkout/components/PaymentComponent;");
			// Only configuration gets a new local reference, which this method owns and deletes
			// after the call. The other arguments reuse their wrappers' existing Handle, and a
			// null argument becomes IntPtr.Zero, which is Java null.
			IntPtr native_configuration = JNIEnv.ToLocalJniHandle (configuration);
			// One JValue for each Java parameter, on the stack, so nothing needs freeing.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (savedStateRegistryOwner == null ? IntPtr.Zero : ((global::Java.Lang.Object) savedStateRegistryOwner).Handle);
			__args [1] = new JValue (viewModelStoreOwner == null ? IntPtr.Zero : ((global::Java.Lang.Object) viewModelStoreOwner).Handle);
			__args [2] = new JValue (paymentMethod == null ? IntPtr.Zero : paymentMethod.Handle);
			__args [3] = new JValue (native_configuration);
			__args [4] = new JValue (defaultArgs == null ? IntPtr.Zero : ((global::Java.Lang.Object) defaultArgs).Handle);
			// TransferLocalRef hands the local reference returned by CallObjectMethod to the new
			// wrapper, so this method does not delete it.
			global::Java.Lang.Object? __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_configuration);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the three-argument callback, created lazily in the same way as the
		/// five-argument one.
		/// </summary>
		static Delegate? cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_;
#pragma warning disable 0169
		static Delegate GetGet_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Handler ()
		{
			if (cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ == null)
				cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_);
			return cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_;
		}

		/// <summary>
		/// Same steps as the five-argument callback, but the owner handle is wrapped as a plain
		/// Java object rather than as a saved-state registry owner.
		/// </summary>
		static IntPtr n_Get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_owner, IntPtr native_paymentMethod, IntPtr native_configuration)
		{
			global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider __this = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? owner = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_owner, JniHandleOwnership.DoNotTransfer);
			global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod> (native_paymentMethod, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? configuration = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_configuration, JniHandleOwnership.DoNotTransfer);
			// For example, a null result from the managed Get is returned to Java as a zero
			// handle, since ToLocalJniHandle maps null to IntPtr.Zero.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (owner, paymentMethod, configuration));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_;
		public unsafe global::Java.Lang.Object? Get (global::Java.Lang.Object? owner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod, global::Java.Lang.Object? configuration)
		{
			// Looks up the three-parameter "get" overload. The descriptor's first parameter is
			// SavedStateRegistryOwner, although the managed owner parameter is typed as
			// Java.Lang.Object.
			if (id_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ == IntPtr.Zero)
				id_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ = JNIEnv.GetMethodID (class_ref, "get", "(Landroidx/savedstate/SavedStateRegistryOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/components/base/Configuration;)Lcom/adyen/checkout/components/PaymentComponent;");
			// Both owner and configuration get new local references here, and both are deleted
			// once the call returns. paymentMethod reuses its existing Handle.
			IntPtr native_owner = JNIEnv.ToLocalJniHandle (owner);
			IntPtr native_configuration = JNIEnv.ToLocalJniHandle (configuration);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_owner);
			__args [1] = new JValue (paymentMethod == null ? IntPtr.Zero : paymentMethod.Handle);
			__args [2] = new JValue (native_configuration);
			// As in the five-argument Get, the wrapper takes ownership of the returned local
			// reference.
			global::Java.Lang.Object? __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_owner);
			JNIEnv.DeleteLocalRef (native_configuration);
			return __ret;
		}
	}
}
