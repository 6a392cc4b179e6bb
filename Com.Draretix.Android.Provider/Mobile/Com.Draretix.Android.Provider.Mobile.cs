/*
 * Provides managed bases for the Java abstract classes AbstractProvider and
 * AbstractProviderRequest, each paired with an internal invoker subclass. Managed subclasses use
 * the parameterless constructor, which creates the Java object through JNI. Wrapping an existing
 * Java instance goes through the handle constructor instead, which the invokers use because the
 * abstract managed types cannot be instantiated themselves. Each type keeps its own static
 * peer-member table, so an invoker reports its own managed type while sharing the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Draretix.Android.Provider.Mobile {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.draretix.android.provider.mobile']/class[@name='AbstractProvider']"
	[global::Android.Runtime.Register ("com/draretix/android/provider/mobile/AbstractProvider", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class AbstractProvider : global::Java.Lang.Object, global::Com.Draretix.Android.Provider.IGenericProvider {
		// Static JNI member table for AbstractProvider; class_ref and ThresholdClass both read the
		// class handle from it.
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/provider/mobile/AbstractProvider", typeof (AbstractProvider));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Always the AbstractProvider class itself, not the runtime class of the instance.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object; transfer decides whether this peer takes ownership of the
		// passed reference.
		protected AbstractProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.draretix.android.provider.mobile']/class[@name='AbstractProvider']/constructor[@name='AbstractProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AbstractProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this peer already has a Java object, so creating another one
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes the runtime type rather than AbstractProvider, so the created Java object
				// matches the managed subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the local reference returned by StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java ()V constructor on the allocated object; it needs this peer's
				// handle, so it must follow SetHandle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Concrete subclass used to wrap Java instances of the abstract class; it adds no Java
	/// members.
	/// </summary>
	[global::Android.Runtime.Register ("com/draretix/android/provider/mobile/AbstractProvider", DoNotGenerateAcw=true)]
	internal class AbstractProviderInvoker : AbstractProvider {

		public AbstractProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed by the invoker type, so ThresholdType reports AbstractProviderInvoker while
		/// ThresholdClass is inherited from the base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/provider/mobile/AbstractProvider", typeof (AbstractProviderInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.draretix.android.provider.mobile']/class[@name='AbstractProviderRequest']"
	[global::Android.Runtime.Register ("com/draretix/android/provider/mobile/AbstractProviderRequest", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T","R extends com.draretix.android.provider.GenericProviderRequest<T>"})]
	public abstract class AbstractProviderRequest : global::Java.Lang.Object, global::Com.Draretix.Android.Provider.IGenericProviderRequest {
		// Same pattern as AbstractProvider, for the request class whose second type parameter is
		// bound to GenericProviderRequest.
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/provider/mobile/AbstractProviderRequest", typeof (AbstractProviderRequest));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AbstractProviderRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.draretix.android.provider.mobile']/class[@name='AbstractProviderRequest']/constructor[@name='AbstractProviderRequest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AbstractProviderRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same start, set-handle, finish sequence as AbstractProvider, here against the
				// AbstractProviderRequest class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Wraps Java AbstractProviderRequest instances behind the abstract managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/draretix/android/provider/mobile/AbstractProviderRequest", DoNotGenerateAcw=true)]
	internal class AbstractProviderRequestInvoker : AbstractProviderRequest {

		public AbstractProviderRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/draretix/android/provider/mobile/AbstractProviderRequest", typeof (AbstractProviderRequestInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
