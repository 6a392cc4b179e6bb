/*
 * Wraps a Java payment-methods response object for C#. Each member forwards through JNI to the
 * Java instance whose handle this managed peer holds. One static _members table names the Java
 * class and is shared by all instances; class_ref, JniPeerMembers, ThresholdClass and
 * ThresholdType all read from it. An instance comes from one of two constructors: the
 * parameterless one creates a new Java object, and the handle one is used when the runtime wraps
 * an object Java already returned. PaymentMethods and WriteToParcel then call directly into that
 * Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Adyen.Checkout.Components.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.adyen.checkout.components.model']/class[@name='PaymentMethodsApiResponse']"
	[global::Android.Runtime.Register ("com/adyen/checkout/components/model/PaymentMethodsApiResponse", DoNotGenerateAcw=true)]
	public sealed partial class PaymentMethodsApiResponse : global::Com.Adyen.Checkout.Core.Model.ModelObject {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.adyen.checkout.components.model']/class[@name='PaymentMethodsApiResponse']/field[@name='SERIALIZER']"
		[Register ("SERIALIZER")]
		public static global::Com.Adyen.Checkout.Core.Model.ModelObject.ISerializer? Serializer {
			// Each read fetches the Java static field again and wraps the local reference it
			// returns, taking ownership of it, so repeated reads reflect the field's current
			// value.
			get { return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Core.Model.ModelObject.ISerializer> (_members.StaticFields.GetObjectValue ("SERIALIZER.Lcom/adyen/checkout/core/model/ModelObject$Serializer;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Hides the base class's class_ref and returns the JNI class handle for this Java type, as
		/// resolved by _members.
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
			// The base binding uses this pair with ThresholdType to decide whether a call should
			// be virtual or non-virtual; both come from the same _members table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:DynamicallyAccessedMembersAttribute", Justification = "TODO: https://github.com/xamarin/xamarin-android/issues/4731")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Per-type descriptor created during type initialisation. It pairs the JNI class name with
		/// this managed type, and every JNI call below resolves its method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/components/model/PaymentMethodsApiResponse", typeof (PaymentMethodsApiResponse));

		/// <summary>
		/// Wraps an existing Java object without creating one. It is internal because the class is
		/// sealed, so no managed subclass needs to chain to it.
		/// </summary>
		internal PaymentMethodsApiResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.components.model']/class[@name='PaymentMethodsApiResponse']/constructor[@name='PaymentMethodsApiResponse' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PaymentMethodsApiResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and this peer is only
			// being bound to it, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance yields a Java object for this instance's runtime type,
				// SetHandle binds it and takes ownership of the local reference, and
				// FinishCreateInstance completes construction with the same "()V" signature. The
				// handle has to be bound before the last step.
				var __llrefval0 = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__llrefval0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod>? PaymentMethods {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components.model']/class[@name='PaymentMethodsApiResponse']/method[@name='getPaymentMethods' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPaymentMethods", "()Ljava/util/List;", "")]
			get {
				try {
					// The abstract-style invoke always makes a virtual JNI call. The returned
					// java.util.List handle is then wrapped as a JavaList, which takes ownership
					// of the local reference, so element access goes through that wrapper instead
					// of through a copied array.
					var __llrefval0 = _members.InstanceMethods.InvokeAbstractObjectMethod ("getPaymentMethods.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod>.FromJniHandle (__llrefval0.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components.model']/class[@name='PaymentMethodsApiResponse']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null Parcel reaches Java as a null reference. Flags are sent as their
				// underlying int, matching the "I" in the signature.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
			    // Keeps the Parcel's managed peer reachable until the JNI call returns, so its
			    // handle cannot be released by a collection in the middle of the call.
			    GC.KeepAlive (dest);
			}
		}

	}
}
