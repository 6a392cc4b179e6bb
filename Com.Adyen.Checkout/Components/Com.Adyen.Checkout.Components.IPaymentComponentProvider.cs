/*
 * Lets managed code call, and implement, the two Java get overloads of the payment component
 * provider interface, which return a payment component as an untyped Java.Lang.Object.
 * Managed-to-Java calls go through IPaymentComponentProviderInvoker: it looks up the JNI method ID
 * once against the object's class, packs the arguments into a stack-allocated JValue array, calls
 * the Java method, and wraps the returned local reference. Java-to-managed calls go the other way:
 * a cached static delegate, handed out by a Get…Handler method named in each Register attribute,
 * receives raw handles, wraps them without taking ownership, calls the managed implementation, and
 * returns its result as a new local handle. The constructor must run before any Get call because
 * the method IDs are resolved against class_ref.
 */
using Android.OS;
using Android.Runtime;
using AndroidX.Lifecycle;
using AndroidX.SavedState;

using System;
using System.Runtime.InteropServices;
using Com.Adyen.Checkout.Components.Model.Paymentmethods;

namespace Com.Adyen.Checkout.Components {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='PaymentComponentProvider']"
	[Register ("com/adyen/checkout/components/PaymentComponentProvider", "", "Com.Adyen.Checkout.Components.IPaymentComponentProviderInvoker")]
	public partial interface IPaymentComponentProvider : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, IComponentProvider {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='PaymentComponentProvider']/method[@name='get' and count(parameter)=5 and parameter[1][@type='androidx.savedstate.SavedStateRegistryOwner'] and parameter[2][@type='androidx.lifecycle.ViewModelStoreOwner'] and parameter[3][@type='com.adyen.checkout.components.model.paymentmethods.PaymentMethod'] and parameter[4][@type='com.adyen.checkout.components.base.Configuration'] and parameter[5][@type='android.os.Bundle']]"
		[Register ("get", "(Landroidx/savedstate/SavedStateRegistryOwner;Landroidx/lifecycle/ViewModelStoreOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/components/base/Configuration;Landroid/os/Bundle;)Lcom/adyen/checkout/components/PaymentComponent;", "GetGet_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_Handler:Com.Adyen.Checkout.Components.IPaymentComponentProviderInvoker, Bellalin.Mobile.Components.Bindings.Adyen.Droid")]
		global::Java.Lang.Object? Get (global::AndroidX.SavedState.ISavedStateRegistryOwner? savedStateRegistryOwner, global::AndroidX.Lifecycle.IViewModelStoreOwner? viewModelStoreOwner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod, global::Java.Lang.Object? configuration, global::Android.OS.Bundle? defaultArgs);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='PaymentComponentProvider']/method[@name='get' and count(parameter)=3 and parameter[1][@type='androidx.savedstate.SavedStateRegistryOwner'] and parameter[2][@type='com.adyen.checkout.components.model.paymentmethods.PaymentMethod'] and parameter[3][@type='com.adyen.checkout.components.base.Configuration']]"
		[Register ("get", "(Landroidx/savedstate/SavedStateRegistryOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/components/base/Configuration;)Lcom/adyen/checkout/components/PaymentComponent;", "GetGet_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Handler:Com.Adyen.Checkout.Components.IPaymentComponentProviderInvoker, Bellalin.Mobile.Components.Bindings.Adyen.Droid")]
		global::Java.Lang.Object? Get (global::Java.Lang.Object? owner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod, global::Java.Lang.Object? configuration);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='PaymentComponentProvider']"
	[global::Android.Runtime.Register ("com/adyen/checkout/components/PaymentComponentProvider", DoNotGenerateAcw=true)]
	internal class IPaymentComponentProviderInvoker : global::Java.Lang.Object, global::Com.Adyen.Checkout.Components.IPaymentComponentProvider {

		/// <summary>
		/// Peer members for the Java PaymentComponentProvider interface; java_class_ref takes the
		/// interface class from here for the Validate check.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/adyen/checkout/components/PaymentComponentProvider", typeof (IPaymentComponentProviderInvoker));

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
		protected override global::System.IntPtr ThresholdClass {
			// Uses the runtime class of this particular object, filled in by the constructor,
			// rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::Com.Adyen.Checkout.Components.IPaymentComponentProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			 return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.IPaymentComponentProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Because it runs as the base-constructor argument, a handle whose object does not
			// implement PaymentComponentProvider throws InvalidCastException before the wrapper is
			// created.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.adyen.checkout.components.PaymentComponentProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference once; resetting it to zero keeps a repeated Dispose
			// from deleting it again. The cached method IDs are tied to this class, so Get must
			// not be called after Dispose.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPaymentComponentProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so the class_ref used by
			// GetMethodID stays valid after this JNI frame, then the local one is deleted to keep
			// the local-reference table from growing.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the five-argument callback delegate, so the native wrapper is created
		/// at most once for the whole type, not once per registration.
		/// </summary>
		static Delegate? cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the interface's five-argument Get names this method, and the
		/// runtime calls it to obtain the delegate it binds when a managed class implementing the
		/// interface is exposed to Java. Apart from a race between threads, later calls return the
		/// same cached delegate.
		/// </summary>
		static Delegate GetGet_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_Handler ()
		{
			if (cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ == null)
				cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_L) n_Get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_);
			return cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_;
		}

		/// <summary>
		/// The native signature takes the JNI environment, the Java this, and five object handles,
		/// and returns one object handle, in the order of the Java get parameters.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Winapi)]
		delegate IntPtr _JniMarshal_PPLLLLL_L (IntPtr jnienv, IntPtr native__this, IntPtr native_savedStateRegistryOwner, IntPtr native_viewModelStoreOwner, IntPtr native_paymentMethod, IntPtr native_configuration, IntPtr native_defaultArgs);

		/// <summary>
		/// Entry point when Java calls get on a managed implementation. Every incoming handle is
		/// wrapped with DoNotTransfer because the Java caller still owns those references; a null
		/// handle becomes a null argument.
		/// </summary>
		static IntPtr n_Get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_savedStateRegistryOwner, IntPtr native_viewModelStoreOwner, IntPtr native_paymentMethod, IntPtr native_configuration, IntPtr native_defaultArgs)
		{
			// The null-forgiving operator asserts that Java always passes a live this, which is
			// then resolved to the managed object that implements the interface.
			global::Com.Adyen.Checkout.Components.IPaymentComponentProvider __this = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.IPaymentComponentProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.SavedState.ISavedStateRegistryOwner? savedStateRegistryOwner = global::Java.Lang.Object.GetObject<global::AndroidX.SavedState.ISavedStateRegistryOwner> (native_savedStateRegistryOwner, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Lifecycle.IViewModelStoreOwner? viewModelStoreOwner = global::Java.Lang.Object.GetObject<global::AndroidX.Lifecycle.IViewModelStoreOwner> (native_viewModelStoreOwner, JniHandleOwnership.DoNotTransfer);
			global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod> (native_paymentMethod, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? configuration = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_configuration, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle? defaultArgs = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_defaultArgs, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a fresh local reference that JNI hands back to the
			// Java caller; a null result becomes a zero handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (savedStateRegistryOwner, viewModelStoreOwner, paymentMethod, configuration, defaultArgs));
			return __ret;
		}

#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_;
		public unsafe global::Java.Lang.Object? Get (global::AndroidX.SavedState.ISavedStateRegistryOwner? savedStateRegistryOwner, global::AndroidX.Lifecycle.IViewModelStoreOwner? viewModelStoreOwner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod, global::Java.Lang.Object? configuration, global::Android.OS.Bundle? defaultArgs)
		{
			// The ID is resolved lazily against this object's class on the first call, and reused
			// by every later call on the same instance.
			if (id_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ == IntPtr.Zero)
				id_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "get", "(Landroidx/savedstate/SavedStateRegistryOwner;Landroidx/lifecycle/ViewModelStoreOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/components/base/Configuration;Landroid/os/Bundle;)Lcom/adyen/checkout/components/PaymentComponent;");
			// Configuration is typed as a plain Java.Lang.Object, so a new local reference is made
			// for it here and must be deleted after the call; the other arguments pass their
			// existing Handle and need no cleanup.
			IntPtr native_configuration = JNIEnv.ToLocalJniHandle (configuration);
			JValue* __args = stackalloc JValue [5];
			// Each typed argument is cast to Java.Lang.Object to reach its handle, so an
			// implementation that is not a Java.Lang.Object throws InvalidCastException; null
			// becomes a zero handle that Java sees as null.
			__args [0] = new JValue (savedStateRegistryOwner == null ? IntPtr.Zero : ((global::Java.Lang.Object) savedStateRegistryOwner).Handle);
			__args [1] = new JValue (viewModelStoreOwner == null ? IntPtr.Zero : ((global::Java.Lang.Object) viewModelStoreOwner).Handle);
			__args [2] = new JValue (paymentMethod == null ? IntPtr.Zero : ((global::Java.Lang.Object) paymentMethod).Handle);
			__args [3] = new JValue (native_configuration);
			__args [4] = new JValue (defaultArgs == null ? IntPtr.Zero : ((global::Java.Lang.Object) defaultArgs).Handle);
			// TransferLocalRef hands the returned local reference to the wrapper, which takes
			// ownership and releases it, so it is not deleted here.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_get_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
			// The local configuration reference can be freed only now, since Java reads it during
			// the call.
			JNIEnv.DeleteLocalRef (native_configuration);
			return __ret;
		}

		/// <summary>
		/// Static cache for the three-argument callback delegate, filled on the first request for
		/// its handler.
		/// </summary>
		static Delegate? cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the three-argument Get; builds the native-callable
		/// wrapper once and returns it on every later request.
		/// </summary>
		static Delegate GetGet_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Handler ()
		{
			if (cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ == null)
				cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_);
			return cb_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_;
		}

		[UnmanagedFunctionPointer (CallingConvention.Winapi)]
		delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr native__this, IntPtr native_owner, IntPtr native_paymentMethod, IntPtr native_configuration);

		/// <summary>
		/// Called by Java for the three-argument get. The owner arrives as a plain object, not as a
		/// typed lifecycle interface, so it is wrapped as Java.Lang.Object and passed to the
		/// managed Get unchanged.
		/// </summary>
		static IntPtr n_Get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_owner, IntPtr native_paymentMethod, IntPtr native_configuration)
		{
			// Finds the managed implementation behind the Java this; the caller keeps ownership of
			// this and every argument handle.
			global::Com.Adyen.Checkout.Components.IPaymentComponentProvider __this = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.IPaymentComponentProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? owner = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_owner, JniHandleOwnership.DoNotTransfer);
			global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod> (native_paymentMethod, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? configuration = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_configuration, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference, or zero when the managed Get
			// returns null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (owner, paymentMethod, configuration));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the three-argument get, cached per instance after its first lookup.
		/// </summary>
		IntPtr id_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_;
		public unsafe global::Java.Lang.Object? Get (global::Java.Lang.Object? owner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod, global::Java.Lang.Object? configuration)
		{
			// Looked up against class_ref, so this relies on the constructor having set it and on
			// Dispose not having cleared it.
			if (id_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ == IntPtr.Zero)
				id_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_ = JNIEnv.GetMethodID (class_ref, "get", "(Landroidx/savedstate/SavedStateRegistryOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/components/base/Configuration;)Lcom/adyen/checkout/components/PaymentComponent;");
			// Owner and configuration are both untyped Java.Lang.Object parameters, so each gets a
			// new local reference here that is deleted after the call; paymentMethod passes its
			// existing Handle instead.
			IntPtr native_owner = JNIEnv.ToLocalJniHandle (owner);
			IntPtr native_configuration = JNIEnv.ToLocalJniHandle (configuration);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_owner);
			// A null paymentMethod is sent as a zero handle, which Java receives as null.
			__args [1] = new JValue (paymentMethod == null ? IntPtr.Zero : ((global::Java.Lang.Object) paymentMethod).Handle);
			__args [2] = new JValue (native_configuration);
			// The wrapper takes over the returned local reference through TransferLocalRef.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_get_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_, __args), JniHandleOwnership.TransferLocalRef);
			// The two local references made for the call are freed only after it returns, because
			// Java needs them for the whole call.
			JNIEnv.DeleteLocalRef (native_owner);
			JNIEnv.DeleteLocalRef (native_configuration);
			return __ret;
		}

	}
}
