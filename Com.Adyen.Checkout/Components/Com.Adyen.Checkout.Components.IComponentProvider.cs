/*
 * Presents a Java object as the managed IComponentProvider interface, which declares no members
 * and is extended by other provider interfaces. The Register attribute names
 * IComponentProviderInvoker as the type the runtime builds when a Java handle must be viewed
 * through this interface. The invoker checks the handle in Validate before the base constructor
 * takes it, then holds a global reference to the object's class until Dispose releases it.
 */
using System;
using Android.Runtime;

namespace Com.Adyen.Checkout.Components {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='ComponentProvider']"
	[Register ("com/adyen/checkout/components/ComponentProvider", "", "Com.Adyen.Checkout.Components.IComponentProviderInvoker")]
	public partial interface IComponentProvider : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='ComponentProvider']"
	[global::Android.Runtime.Register ("com/adyen/checkout/components/ComponentProvider", DoNotGenerateAcw=true)]
	internal class IComponentProviderInvoker : global::Java.Lang.Object, global::Com.Adyen.Checkout.Components.IComponentProvider {

		/// <summary>
		/// Peer-member table keyed by the Java interface name; java_class_ref reads the interface's
		/// class handle from it for the instance check in Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/adyen/checkout/components/ComponentProvider", typeof (IComponentProviderInvoker));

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
			// Gives the object's own runtime class from class_ref, not the interface class behind
			// java_class_ref.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::Com.Adyen.Checkout.Components.IComponentProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			 return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.IComponentProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base-constructor argument, so a handle that does not
			// implement the interface throws InvalidCastException before any wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.adyen.checkout.components.ComponentProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose skip the release instead of freeing
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IComponentProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one that class_ref can keep, and the local one
			// is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
