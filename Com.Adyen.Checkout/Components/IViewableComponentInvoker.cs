/*
 * Wraps a Java object that implements com/adyen/checkout/components/ViewableComponent so managed
 * code can hold it as IViewableComponent. The constructor checks the handle's type before adopting
 * it, then keeps a global reference to the object's own runtime class. ThresholdClass reports that
 * class, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adyen.Checkout.Components;

[global::Android.Runtime.Register ("com/adyen/checkout/components/ViewableComponent", DoNotGenerateAcw=true)]
internal class IViewableComponentInvoker : global::Java.Lang.Object, global::Com.Adyen.Checkout.Components.IViewableComponent {
	/// <summary>
	/// Global reference to the concrete Java class of the wrapped instance. It is zero before
	/// construction finishes and again after Dispose.
	/// </summary>
	IntPtr class_ref;

	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	public static new global::Com.Adyen.Checkout.Components.IViewableComponent GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.IViewableComponent> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// Validate runs inside the base-constructor argument, so a handle of the wrong type throws
		// before the base class takes ownership of it.
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.adyen.checkout.components.ViewableComponent"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		// Zeroing the field means a second Dispose skips DeleteGlobalRef.
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IViewableComponentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference that is only valid in the current JNI frame. It
		// is copied to a global reference for the object's lifetime, and the local one is deleted
		// so it does not take up a local-reference slot.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	static readonly JniPeerMembers _members =
		new XAPeerMembers ("com/adyen/checkout/components/ViewableComponent", typeof (IViewableComponentInvoker));

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return this.class_ref; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}
}
