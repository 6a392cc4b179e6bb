/*
 * Binds an abstract Java LinearLayout subclass that implements IComponentView, so C# code can
 * derive views from it and attach a component. The three constructors mirror the usual Android
 * view constructors, and each one creates the Java object only when no handle is bound yet. Attach
 * sends the component and lifecycle owner to Java. Because attach is registered with a connector,
 * Java calls to attach on a managed subclass come back through n_Attach to the C# override. The
 * invoker class below wraps Java instances that are known only by this abstract type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adyen.Checkout.Components.UI.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.adyen.checkout.components.ui.view']/class[@name='AdyenLinearLayout']"
	[global::Android.Runtime.Register ("com/adyen/checkout/components/ui/view/AdyenLinearLayout", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"OutputDataT extends com.adyen.checkout.components.base.OutputData","ConfigurationT extends com.adyen.checkout.components.base.Configuration","ComponentStateT","ComponentT extends com.adyen.checkout.components.ViewableComponent<OutputDataT, ConfigurationT, ComponentStateT>"})]
	public abstract partial class AdyenLinearLayout : global::Android.Widget.LinearLayout, global::Com.Adyen.Checkout.Components.UI.View.IComponentView {
		// JNI class handle for this layout, hiding the one inherited from LinearLayout.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this layout's own descriptor, so JNI lookups use its class rather than
			// LinearLayout's.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Used with ThresholdType by the binding base. Through them, calls such as Attach
			// decide whether to dispatch virtually or non-virtually.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Descriptor pairing the layout's JNI class name with this abstract managed type. Managed
		// subclasses are compared against this type when calls are dispatched.
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/components/ui/view/AdyenLinearLayout", typeof (AdyenLinearLayout));

		// Protected so that derived views and the invoker can wrap an existing Java view handle.
		protected AdyenLinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.components.ui.view']/class[@name='AdyenLinearLayout']/constructor[@name='AdyenLinearLayout' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AdyenLinearLayout (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This early return also covers a view inflated from XML on the Java side, where the
			// handle is bound before this body runs.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as a null reference. Context derives from
				// Java.Lang.Object, so this cast cannot fail.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The JNI signature passed here must match the Register attribute exactly, or the
				// constructor lookup fails.
				var __llrefval0 = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__llrefval0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
			    // Keeps the context wrapper alive until the Java constructor has returned.
			    GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.components.ui.view']/class[@name='AdyenLinearLayout']/constructor[@name='AdyenLinearLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe AdyenLinearLayout (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// attrs is an interface, so the cast to Java.Lang.Object throws
				// InvalidCastException for any implementation that does not derive from it. Null
				// is passed as a null reference.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __llrefval0 = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__llrefval0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
			    // Both wrappers stay reachable until construction completes, including when the
			    // JNI call throws.
			    GC.KeepAlive (context);
			    GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.components.ui.view']/class[@name='AdyenLinearLayout']/constructor[@name='AdyenLinearLayout' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe AdyenLinearLayout (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// defStyleAttr is passed unchanged as a JNI int, matching the trailing "I" in the
				// signature.
				__args [2] = new JniArgumentValue (defStyleAttr);
				var __llrefval0 = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				SetHandle (__llrefval0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
			    // Keeps context and attrs alive only up to this point; defStyleAttr is a value and
			    // needs no such step.
			    GC.KeepAlive (context);
			    GC.KeepAlive (attrs);
			}
		}

		// Cached delegate for the attach callback. It is null until the runtime first requests the
		// handler.
		static Delegate? cb_attach_Lcom_adyen_checkout_components_ViewableComponent_Landroidx_lifecycle_LifecycleOwner_;
#pragma warning disable 0169
		// Named by the Register attribute on Attach. It returns the delegate the runtime binds to
		// Java's attach for managed subclasses.
		static Delegate GetAttach_Lcom_adyen_checkout_components_ViewableComponent_Landroidx_lifecycle_LifecycleOwner_Handler ()
		{
			// Creates the wrapper around n_Attach on the first call; later calls return the cached
			// delegate.
			if (cb_attach_Lcom_adyen_checkout_components_ViewableComponent_Landroidx_lifecycle_LifecycleOwner_ == null)
				cb_attach_Lcom_adyen_checkout_components_ViewableComponent_Landroidx_lifecycle_LifecycleOwner_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Attach_Lcom_adyen_checkout_components_ViewableComponent_Landroidx_lifecycle_LifecycleOwner_);
			return cb_attach_Lcom_adyen_checkout_components_ViewableComponent_Landroidx_lifecycle_LifecycleOwner_;
		}

		// Java's entry into managed code for attach. It rebuilds managed wrappers from the three
		// raw handles and calls the C# virtual, so an override in a derived view runs.
		static void n_Attach_Lcom_adyen_checkout_components_ViewableComponent_Landroidx_lifecycle_LifecycleOwner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_component, IntPtr native_lifecycleOwner)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Adyen.Checkout.Components.UI.View.AdyenLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java parameter is a type variable with no single managed counterpart, so it is
			// surfaced as a plain Java.Lang.Object.
			var component = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_component, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the JNI frame owns this local reference and releases it when
			// the callback returns.
			var lifecycleOwner = global::Java.Lang.Object.GetObject<global::AndroidX.Lifecycle.ILifecycleOwner> (native_lifecycleOwner, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call. A derived view that calls base.Attach reaches the JNI path
			// in Attach below.
			__this.Attach (component, lifecycleOwner);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components.ui.view']/class[@name='AdyenLinearLayout']/method[@name='attach' and count(parameter)=2 and parameter[1][@type='com.adyen.checkout.components.ViewableComponent'] and parameter[2][@type='androidx.lifecycle.LifecycleOwner']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register ("attach", "(Lcom/adyen/checkout/components/ViewableComponent;Landroidx/lifecycle/LifecycleOwner;)V", "GetAttach_Lcom_adyen_checkout_components_ViewableComponent_Landroidx_lifecycle_LifecycleOwner_Handler")]
		public virtual unsafe void Attach (global::Java.Lang.Object? component, global::AndroidX.Lifecycle.ILifecycleOwner? lifecycleOwner)
		{
			// ToLocalJniHandle produces a fresh local reference that this method owns, which is
			// why it is deleted in the finally block. The lifecycle owner only lends its existing
			// handle.
			var native_component = JNIEnv.ToLocalJniHandle (component);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_component);
				// lifecycleOwner must be implemented by a Java.Lang.Object; any other
				// implementation makes this cast throw before Java is called.
				__args [1] = new JniArgumentValue ((lifecycleOwner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lifecycleOwner).Handle);
				// Makes a virtual call when the runtime type is this class itself, and a
				// non-virtual call for a managed subclass, so a subclass calling base.Attach
				// reaches the Java implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("attach.(Lcom/adyen/checkout/components/ViewableComponent;Landroidx/lifecycle/LifecycleOwner;)V", this, __args);
			} finally {
				// Runs even when the call throws, so the extra local reference made for component
				// is always released.
				JNIEnv.DeleteLocalRef (native_component);
			    // The wrappers stay reachable until after the JNI call and the reference cleanup.
			    GC.KeepAlive (component);
			    GC.KeepAlive (lifecycleOwner);
			}
		}

	}

	[global::Android.Runtime.Register ("com/adyen/checkout/components/ui/view/AdyenLinearLayout", DoNotGenerateAcw=true)]
	internal partial class AdyenLinearLayoutInvoker : AdyenLinearLayout {
		/// <summary>
		/// The invoker reports its own descriptor, which registers the same Java class against the
		/// invoker type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType here is the invoker type, not the abstract layout.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Same Java class name as the abstract layout, keyed to the invoker, which has no other
		/// members to resolve.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/components/ui/view/AdyenLinearLayout", typeof (AdyenLinearLayoutInvoker));

		/// <summary>
		/// Public so the runtime can build a concrete peer for a Java layout object whose managed
		/// type is known only as the abstract class.
		/// </summary>
		public AdyenLinearLayoutInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
