/*
 * Wraps a Java repository class for C# and exposes only object creation. Code can create a new
 * Java instance with the parameterless constructor, or have the runtime wrap one Java already
 * owns. The static _members table supplies the JNI class and managed type that class_ref,
 * JniPeerMembers, ThresholdClass and ThresholdType report.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Adyen.Checkout.Components.Repository
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.adyen.checkout.components.repository']/class[@name='PublicKeyRepository']"
	[global::Android.Runtime.Register ("com/adyen/checkout/components/repository/PublicKeyRepository", DoNotGenerateAcw=true)]
	public sealed partial class PublicKeyRepository : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle held by this type's descriptor, hiding the base
		/// Java.Lang.Object value.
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
		/// Descriptor pairing the repository's JNI class name with this sealed managed type.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/components/repository/PublicKeyRepository", typeof (PublicKeyRepository));

		/// <summary>
		/// Internal because the class is sealed. The runtime uses it to wrap a Java repository
		/// object that already exists.
		/// </summary>
		internal PublicKeyRepository (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.components.repository']/class[@name='PublicKeyRepository']/constructor[@name='PublicKeyRepository' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Designer workaround: types cannot be found")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PublicKeyRepository () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A bound handle means the Java instance already exists, so no new one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation runs in three steps: the runtime type picks the Java object, SetHandle
				// takes ownership of the local reference, and FinishCreateInstance completes
				// construction using the same "()V" signature.
				var __llrefval0 = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__llrefval0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
