/*
 * Binds the Java class com/adyen/checkout/card/CardComponentProvider to managed code. A single
 * shared JniPeerMembers table resolves the Java class, and every property, constructor and call
 * below goes through it. Each Get overload copies its managed arguments into a stack array of raw
 * JNI values, calls the Java method with the matching signature on the wrapped object, and wraps
 * the returned local reference as a CardComponent. The public constructor creates the Java object
 * through the same table unless a handle is already set. CardComponentProviderKt declares only the
 * same peer plumbing for its own Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adyen.Checkout.Card
{
	partial class CardComponentProvider
	{
		/// <summary>
		/// One table per class, built from the JNI class name and the managed type. Every lookup in
		/// this class resolves through it, so the name string must match the Java class for those
		/// lookups to succeed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adyen/checkout/card/CardComponentProvider", typeof (CardComponentProvider));

		/// <summary>
		/// Raw JNI handle of the Java class. It reads the same reference from _members as
		/// ThresholdClass does.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and the editor. Returning _members makes the base
		/// Java.Lang.Object route its member lookups through this class's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reported to the base class together with ThresholdType, so it can tell whether the
		/// instance's runtime type is this binding or a managed subclass of it.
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
		/// Wraps an existing Java object rather than creating one. The transfer value tells the
		/// base class whether this wrapper takes over the reference it is given.
		/// </summary>
		internal CardComponentProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponentProvider']/constructor[@name='CardComponentProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CardComponentProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is passed IntPtr.Zero, so a handle is present here only if one
			// was attached during activation for an existing Java object. In that case no second
			// Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Creation runs in three steps. For a managed subclass, the first step only
				// allocates the Java object. SetHandle then binds it to this wrapper and takes
				// ownership of the local reference. FinishCreateInstance runs the "()V"
				// constructor afterward, so the handle is already bound if the constructor calls
				// back.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponentProvider']/method[@name='get' and count(parameter)=5 and parameter[1][@type='androidx.savedstate.SavedStateRegistryOwner'] and parameter[2][@type='androidx.lifecycle.ViewModelStoreOwner'] and parameter[3][@type='com.adyen.checkout.components.model.paymentmethods.PaymentMethod'] and parameter[4][@type='com.adyen.checkout.card.CardConfiguration'] and parameter[5][@type='android.os.Bundle']]"
		[Register ("get", "(Landroidx/savedstate/SavedStateRegistryOwner;Landroidx/lifecycle/ViewModelStoreOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/card/CardConfiguration;Landroid/os/Bundle;)Lcom/adyen/checkout/card/CardComponent;", "")]
		public unsafe global::Com.Adyen.Checkout.Card.CardComponent? Get (global::AndroidX.SavedState.ISavedStateRegistryOwner? savedStateRegistryOwner, global::AndroidX.Lifecycle.IViewModelStoreOwner? viewModelStoreOwner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod, global::Com.Adyen.Checkout.Card.CardConfiguration? configuration, global::Android.OS.Bundle? defaultArgs)
		{
			// The id joins the Java method name "get" with its JNI signature. It differs from the
			// next overload's id only in the third parameter type, PaymentMethod versus
			// StoredPaymentMethod, and that is what selects this Java overload.
			const string __id = "get.(Landroidx/savedstate/SavedStateRegistryOwner;Landroidx/lifecycle/ViewModelStoreOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/card/CardConfiguration;Landroid/os/Bundle;)Lcom/adyen/checkout/card/CardComponent;";
			try {
				// There are five slots, in the Java parameter order. A null managed argument
				// becomes IntPtr.Zero, a null Java reference, rather than throwing on the Handle
				// read.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((savedStateRegistryOwner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) savedStateRegistryOwner).Handle);
				__args [1] = new JniArgumentValue ((viewModelStoreOwner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) viewModelStoreOwner).Handle);
				__args [2] = new JniArgumentValue ((paymentMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paymentMethod).Handle);
				__args [3] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				__args [4] = new JniArgumentValue ((defaultArgs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) defaultArgs).Handle);
			// Dispatches virtually on the Java object this wrapper holds and returns a local
			// reference to the result.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// TransferLocalRef hands the local reference to GetObject, which releases it.
			// GetObject returns the managed CardComponent wrapper for that Java object, or null if
			// the Java call returned null.
			return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Card.CardComponent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument slots hold only raw handles and do not keep the wrappers reachable.
				// These calls keep every argument alive until the Java call has returned, even
				// when the call throws.
				global::System.GC.KeepAlive (savedStateRegistryOwner);
				global::System.GC.KeepAlive (viewModelStoreOwner);
				global::System.GC.KeepAlive (paymentMethod);
				global::System.GC.KeepAlive (configuration);
				global::System.GC.KeepAlive (defaultArgs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponentProvider']/method[@name='get' and count(parameter)=5 and parameter[1][@type='androidx.savedstate.SavedStateRegistryOwner'] and parameter[2][@type='androidx.lifecycle.ViewModelStoreOwner'] and parameter[3][@type='com.adyen.checkout.components.model.paymentmethods.StoredPaymentMethod'] and parameter[4][@type='com.adyen.checkout.card.CardConfiguration'] and parameter[5][@type='android.os.Bundle']]"
		[Register ("get", "(Landroidx/savedstate/SavedStateRegistryOwner;Landroidx/lifecycle/ViewModelStoreOwner;Lcom/adyen/checkout/components/model/paymentmethods/StoredPaymentMethod;Lcom/adyen/checkout/card/CardConfiguration;Landroid/os/Bundle;)Lcom/adyen/checkout/card/CardComponent;", "")]
		public unsafe global::Com.Adyen.Checkout.Card.CardComponent? Get (global::AndroidX.SavedState.ISavedStateRegistryOwner? savedStateRegistryOwner, global::AndroidX.Lifecycle.IViewModelStoreOwner? viewModelStoreOwner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.StoredPaymentMethod? storedPaymentMethod, global::Com.Adyen.Checkout.Card.CardConfiguration? configuration, global::Android.OS.Bundle? defaultArgs)
		{
			// This is the StoredPaymentMethod form of the five-argument get. Its marshalling,
			// dispatch and lifetime handling match the PaymentMethod overload above.
			const string __id = "get.(Landroidx/savedstate/SavedStateRegistryOwner;Landroidx/lifecycle/ViewModelStoreOwner;Lcom/adyen/checkout/components/model/paymentmethods/StoredPaymentMethod;Lcom/adyen/checkout/card/CardConfiguration;Landroid/os/Bundle;)Lcom/adyen/checkout/card/CardComponent;";
			try {
				// A null storedPaymentMethod, like any null argument here, is passed to Java as a
				// null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((savedStateRegistryOwner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) savedStateRegistryOwner).Handle);
				__args [1] = new JniArgumentValue ((viewModelStoreOwner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) viewModelStoreOwner).Handle);
				__args [2] = new JniArgumentValue ((storedPaymentMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storedPaymentMethod).Handle);
				__args [3] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				__args [4] = new JniArgumentValue ((defaultArgs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) defaultArgs).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Card.CardComponent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (savedStateRegistryOwner);
				global::System.GC.KeepAlive (viewModelStoreOwner);
				global::System.GC.KeepAlive (storedPaymentMethod);
				global::System.GC.KeepAlive (configuration);
				global::System.GC.KeepAlive (defaultArgs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponentProvider']/method[@name='get' and count(parameter)=3 and parameter[1][@type='androidx.savedstate.SavedStateRegistryOwner'] and parameter[2][@type='com.adyen.checkout.components.model.paymentmethods.PaymentMethod'] and parameter[3][@type='com.adyen.checkout.card.CardConfiguration']]"
		[Register ("get", "(Landroidx/savedstate/SavedStateRegistryOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/card/CardConfiguration;)Lcom/adyen/checkout/card/CardComponent;", "")]
		[global::Java.Interop.JavaTypeParameters(new string[]{ "T extends androidx.savedstate.SavedStateRegistryOwner & androidx.lifecycle.ViewModelStoreOwner"})]
		public unsafe global::Com.Adyen.Checkout.Card.CardComponent? Get (global::Java.Lang.Object owner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod? paymentMethod, global::Com.Adyen.Checkout.Card.CardConfiguration? configuration)
		{
			// In the three-argument form, one owner must fill both the SavedStateRegistryOwner and
			// ViewModelStoreOwner roles. The JavaTypeParameters attribute records that as the Java
			// constraint on T.
			const string __id = "get.(Landroidx/savedstate/SavedStateRegistryOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/card/CardConfiguration;)Lcom/adyen/checkout/card/CardComponent;";
			// Because owner is typed as a plain Java.Lang.Object, it is turned into a new local
			// JNI reference rather than read through Handle. That reference is owned by this
			// method and must be deleted in finally.
			IntPtr native_owner = global::Android.Runtime.JNIEnv.ToLocalJniHandle (owner);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_owner);
				__args [1] = new JniArgumentValue ((paymentMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paymentMethod).Handle);
				__args [2] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);

			// The result goes through the same dispatch and wrapping path as the five-argument
			// overloads.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Card.CardComponent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the local reference in finally releases it on both the normal and the
				// exception path. JNI local references are a limited resource, so it must not
				// linger until the frame ends.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_owner);
				// Keeps the managed owner alive until after the Java call and the reference
				// cleanup.
				global::System.GC.KeepAlive (owner);
				global::System.GC.KeepAlive (paymentMethod);
				global::System.GC.KeepAlive (configuration);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponentProvider']/method[@name='get' and count(parameter)=3 and parameter[1][@type='androidx.savedstate.SavedStateRegistryOwner'] and parameter[2][@type='com.adyen.checkout.components.model.paymentmethods.StoredPaymentMethod'] and parameter[3][@type='com.adyen.checkout.card.CardConfiguration']]"
		[Register ("get", "(Landroidx/savedstate/SavedStateRegistryOwner;Lcom/adyen/checkout/components/model/paymentmethods/StoredPaymentMethod;Lcom/adyen/checkout/card/CardConfiguration;)Lcom/adyen/checkout/card/CardComponent;", "")]
		[global::Java.Interop.JavaTypeParameters(new string[]{ "T extends androidx.savedstate.SavedStateRegistryOwner & androidx.lifecycle.ViewModelStoreOwner"})]
		public unsafe global::Com.Adyen.Checkout.Card.CardComponent? Get (global::Java.Lang.Object owner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.StoredPaymentMethod? storedPaymentMethod, global::Com.Adyen.Checkout.Card.CardConfiguration? configuration)
		{
			// This is the StoredPaymentMethod counterpart of the three-argument overload above;
			// its signature differs only in the second parameter type.
			const string __id = "get.(Landroidx/savedstate/SavedStateRegistryOwner;Lcom/adyen/checkout/components/model/paymentmethods/StoredPaymentMethod;Lcom/adyen/checkout/card/CardConfiguration;)Lcom/adyen/checkout/card/CardComponent;";
			// As above, a local reference is made for owner and released in finally.
			IntPtr native_owner = global::Android.Runtime.JNIEnv.ToLocalJniHandle (owner);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_owner);
				__args [1] = new JniArgumentValue ((storedPaymentMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storedPaymentMethod).Handle);
				__args [2] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);

			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Card.CardComponent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting it here balances the ToLocalJniHandle call at the top of this method.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_owner);
				global::System.GC.KeepAlive (owner);
				global::System.GC.KeepAlive (storedPaymentMethod);
				global::System.GC.KeepAlive (configuration);
			}
		}
	}

	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is generated for this type, so it only wraps
	/// Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/adyen/checkout/card/CardComponentProviderKt", DoNotGenerateAcw=true)]
	public sealed class CardComponentProviderKt : global::Java.Lang.Object {
		/// <summary>
		/// A separate table for this class, independent of CardComponentProvider's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adyen/checkout/card/CardComponentProviderKt", typeof (CardComponentProviderKt));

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
		/// This internal handle constructor is the only constructor, so managed code obtains
		/// instances only by wrapping existing Java handles.
		/// </summary>
		internal CardComponentProviderKt (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
