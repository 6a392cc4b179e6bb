/*
 * Binds the Java abstract class com/adyen/checkout/components/PaymentComponentState, whose
 * instances carry a PaymentComponentData together with a validity flag. Reading Data or IsValid
 * calls the Java getter through the shared members table. When a managed subclass overrides one of
 * these getters, Java reaches it through the n_ callback that the matching Get…Handler method
 * supplies. The public constructor creates the Java object, and PaymentComponentStateInvoker gives
 * a concrete type for wrapping Java instances of this abstract class.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Java.Lang;
using Java.Interop;

using Com.Adyen.Checkout.Components.Model.Payments.Request;

namespace Com.Adyen.Checkout.Components;

[global::Android.Runtime.Register ("com/adyen/checkout/components/PaymentComponentState", DoNotGenerateAcw=true)]
[global::Java.Interop.JavaTypeParameters (new string[]{"PaymentMethodDetailsT extends com.adyen.checkout.components.model.payments.request.PaymentMethodDetails"})]
public abstract unsafe class PaymentComponentState : global::Java.Lang.Object {
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/adyen/checkout/components/PaymentComponentState", typeof (PaymentComponentState));

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	// JNI handle of the Java class itself, looked up through the shared members table rather than
	// from any instance.
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	// Used when a Java object already exists; it only attaches this wrapper to the handle under
	// the given ownership rule.
	protected PaymentComponentState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static Delegate? cb_getData;
#pragma warning disable 0169
	// Builds the marshalling delegate on first use and caches it in cb_getData. The Register
	// attribute on Data names this method as its handler.
	static Delegate GetGetDataHandler ()
	{
		if (cb_getData == null)
			cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
		return cb_getData;
	}

	// Entry point when Java calls getData on an object backed by a managed subclass. It finds the
	// managed peer without taking the handle and returns the Data result as a new local reference
	// for Java to own.
	static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Adyen.Checkout.Components.PaymentComponentState __this = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.PaymentComponentState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.Data);
	}
#pragma warning restore 0169

	public virtual global::Com.Adyen.Checkout.Components.Model.Payments.Request.PaymentComponentData? Data {
		[global::Android.Runtime.Register ("getData", "()Lcom/adyen/checkout/components/model/payments/request/PaymentComponentData;", "GetGetDataHandler")]
		get {
			const string __id = "getData.()Lcom/adyen/checkout/components/model/payments/request/PaymentComponentData;";
			try {
				// A virtual call, so a Java subclass's override of getData is the one that runs.
				// TransferLocalRef hands the returned local reference to the managed wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.Model.Payments.Request.PaymentComponentData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	static Delegate? cb_isValid;
#pragma warning disable 0169
	// Same lazy caching as GetGetDataHandler, here for the isValid callback.
	static Delegate GetIsValidHandler ()
	{
		if (cb_isValid == null)
			cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
		return cb_isValid;
	}

	// Java-to-managed bridge for isValid; it reads the managed property on the peer.
	static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Adyen.Checkout.Components.PaymentComponentState __this = global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.PaymentComponentState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsValid;
	}
#pragma warning restore 0169

	public virtual bool IsValid {
		[global::Android.Runtime.Register ("isValid", "()Z", "GetIsValidHandler")]
		get {
			const string __id = "isValid.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	[global::Android.Runtime.Register (".ctor", "(Lcom/adyen/checkout/components/model/payments/request/PaymentComponentData;ZZ)V", "")]
	public unsafe PaymentComponentState (global::Com.Adyen.Checkout.Components.Model.Payments.Request.PaymentComponentData? paymentComponentData, bool isInputValid, bool isReady)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		const string __id = "(Lcom/adyen/checkout/components/model/payments/request/PaymentComponentData;ZZ)V";
		// A non-zero handle means a Java object is already bound to this instance, so creating
		// another one is skipped.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null argument becomes a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((paymentComponentData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paymentComponentData).Handle);
			__args [1] = new JniArgumentValue (isInputValid);
			__args [2] = new JniArgumentValue (isReady);
			// Passing the runtime type lets a managed subclass get its own Java peer class
			// constructed. SetHandle binds the new object to this wrapper before
			// FinishCreateInstance runs the constructor call.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Keeps the argument's wrapper alive until the JNI call has used its raw handle.
			global::System.GC.KeepAlive (paymentComponentData);
		}
	}

}

/// <summary>
/// Concrete subclass for Java instances that have no more specific managed type. Its own members
/// table keys lookups to this invoker type.
/// </summary>
[global::Android.Runtime.Register ("com/adyen/checkout/components/PaymentComponentState", DoNotGenerateAcw=true)]
internal class PaymentComponentStateInvoker : PaymentComponentState {

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/adyen/checkout/components/PaymentComponentState", typeof (PaymentComponentStateInvoker));
	public PaymentComponentStateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

}
