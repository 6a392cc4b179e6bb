/*
 * Binds Java payment-request model types into C#. PaymentMethodDetails is an abstract base, and
 * the sealed CardPaymentMethod extends it. When Java hands back an object known only as that base,
 * the runtime wraps it in PaymentMethodDetailsInvoker, whose WriteToParcel dispatches to the
 * object's real Java implementation. PaymentComponentData can be subclassed in C#: its
 * writeToParcel registration names a connector, so when Java calls writeToParcel on a managed
 * subclass, the call returns through n_WriteToParcel_Landroid_os_Parcel_I to the C# override. Each
 * type keeps its own static _members table naming its Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adyen.Checkout.Components.Model.Payments.Request
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='CardPaymentMethod']"
	[global::Android.Runtime.Register ("com/adyen/checkout/components/model/payments/request/CardPaymentMethod", DoNotGenerateAcw=true)]
	public sealed partial class CardPaymentMethod : global::Com.Adyen.Checkout.Components.Model.Payments.Request.PaymentMethodDetails {
		/// <summary>
		/// Hides the inherited class_ref and returns the JNI class handle for the card type instead
		/// of its base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both come from this class's own _members, not from
			// the base class's table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Descriptor for the card class. Method lookups for the constructor and writeToParcel
		/// below are resolved against the JNI class name it holds.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/components/model/payments/request/CardPaymentMethod", typeof (CardPaymentMethod));

		/// <summary>
		/// Runtime entry for wrapping a Java card object that already exists. The caller's
		/// JniHandleOwnership decides whether this peer takes over the reference.
		/// </summary>
		internal CardPaymentMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='CardPaymentMethod']/constructor[@name='CardPaymentMethod' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CardPaymentMethod () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already bound, so one managed peer never ends up
			// owning two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The creation steps run in this order: start with GetType() so the runtime type
				// chooses the Java object, bind and own the local reference, then finish with the
				// same signature.
				var __llrefval0 = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__llrefval0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='CardPaymentMethod']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null dest becomes a null JNI reference. The flags enum is widened to its int
				// value, with no check on which bits are set.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				// Always a virtual JNI call. This is enough because the class is sealed, so there
				// is never a managed override whose base call would need a non-virtual path.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
			    // Keeps dest alive until after the JNI call, whether that call returns or throws.
			    GC.KeepAlive (dest);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='PaymentComponentData']"
	[global::Android.Runtime.Register ("com/adyen/checkout/components/model/payments/request/PaymentComponentData", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"PaymentMethodDetailsT extends com.adyen.checkout.components.model.payments.request.PaymentMethodDetails"})]
	public partial class PaymentComponentData : global::Com.Adyen.Checkout.Core.Model.ModelObject {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='PaymentComponentData']/field[@name='SERIALIZER']"
		[Register ("SERIALIZER")]
		public static global::Com.Adyen.Checkout.Core.Model.ModelObject.ISerializer? Serializer {
			// Reads SERIALIZER from the Java class on every access and takes ownership of the
			// returned local reference; nothing is cached on the C# side.
			get { return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Core.Model.ModelObject.ISerializer> (_members.StaticFields.GetObjectValue ("SERIALIZER.Lcom/adyen/checkout/core/model/ModelObject$Serializer;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// JNI class handle for this component-data type, hiding the one inherited from the model
		// base.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Descriptor shared by every instance and subclass of this type. It maps the Java class
		// name to this managed type, which the virtual-call decision in WriteToParcel depends on.
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/components/model/payments/request/PaymentComponentData", typeof (PaymentComponentData));

		// Protected rather than internal, because this class is not sealed and managed subclasses
		// must be able to chain to the handle-wrapping constructor.
		protected PaymentComponentData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='PaymentComponentData']/constructor[@name='PaymentComponentData' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PaymentComponentData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already present, the Java side created the object first, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() may be a managed subclass here. Passing it lets the runtime create the
				// Java object that matches that subclass instead of a plain instance of this
				// class.
				var __llrefval0 = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__llrefval0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Cached marshalling delegate for writeToParcel. It stays null until the runtime first
		// asks for the handler.
		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		// Named in the Register attribute on WriteToParcel. The runtime calls it when binding
		// Java's writeToParcel to managed code for a subclass.
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			// Built once by wrapping n_WriteToParcel_Landroid_os_Parcel_I, then reused from the
			// field on every later request.
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		// Runs when Java calls writeToParcel on an object whose managed peer derives from this
		// type. It turns the raw handles back into managed objects and calls the C# virtual, so a
		// subclass override runs.
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			// DoNotTransfer is used because these local references belong to the JNI call frame,
			// not to the wrappers made from them.
			var __this = global::Java.Lang.Object.GetObject<Com.Adyen.Checkout.Components.Model.Payments.Request.PaymentComponentData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer)!;
			// The int is cast back to the enum without validation, so unknown bits pass through
			// unchanged.
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			// This is a virtual call, so it reaches the most-derived C# override. If that override
			// calls base.WriteToParcel, it comes back to the JNI path below.
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='PaymentComponentData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// Marshals dest as a handle or a null reference, and flags as an int, for the
			// two-argument Java signature.
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				// Makes a virtual call when this object is exactly PaymentComponentData, and a
				// non-virtual call when it is a managed subclass. That way a subclass calling
				// base.WriteToParcel reaches the Java implementation instead of looping back
				// through n_WriteToParcel into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
			    // Holds dest reachable until Java has finished writing to it.
			    GC.KeepAlive (dest);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='PaymentMethodDetails']"
	[global::Android.Runtime.Register ("com/adyen/checkout/components/model/payments/request/PaymentMethodDetails", DoNotGenerateAcw=true)]
	public abstract partial class PaymentMethodDetails : global::Com.Adyen.Checkout.Core.Model.ModelObject {
		/// <summary>
		/// JNI class handle for the abstract details type. Derived types hide it with their own.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Descriptor for the abstract Java base. The invoker below has its own descriptor for the
		/// same Java class name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/components/model/payments/request/PaymentMethodDetails", typeof (PaymentMethodDetails));

		/// <summary>
		/// Protected so that both concrete subclasses and the invoker can wrap an existing Java
		/// object through it.
		/// </summary>
		protected PaymentMethodDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='PaymentMethodDetails']/constructor[@name='PaymentMethodDetails' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PaymentMethodDetails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The class is abstract, so this constructor only ever runs as part of a derived
			// constructor; the early return still applies when the handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() here is always a derived type, because an abstract class cannot be
				// instantiated directly. The Java object created therefore matches that derived
				// type.
				var __llrefval0 = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__llrefval0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	[global::Android.Runtime.Register ("com/adyen/checkout/components/model/payments/request/PaymentMethodDetails", DoNotGenerateAcw=true)]
	internal partial class PaymentMethodDetailsInvoker : PaymentMethodDetails {
		/// <summary>
		/// Used when a Java object typed only as the abstract details class needs a concrete
		/// managed peer. It simply wraps the handle it is given.
		/// </summary>
		public PaymentMethodDetailsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the invoker's own descriptor rather than the abstract base's.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports the invoker as the managed peer type. ThresholdClass is not overridden, so
			// the base's JNI class handle is used for the same Java class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Same Java class name as the base, but registered against the invoker type, so method
		/// lookups made through this wrapper go through this table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/components/model/payments/request/PaymentMethodDetails", typeof (PaymentMethodDetailsInvoker));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components.model.payments.request']/class[@name='PaymentMethodDetails']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				// The Parcel handle, or a null reference, comes first, then the flags as an int,
				// in the order of the signature.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				// Always a virtual call, so whichever concrete Java subclass the wrapped object
				// belongs to supplies the writeToParcel implementation.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
			    // Prevents the Parcel wrapper from being collected while Java is still writing
			    // into it.
			    GC.KeepAlive (dest);
			}
		}

	}
}
