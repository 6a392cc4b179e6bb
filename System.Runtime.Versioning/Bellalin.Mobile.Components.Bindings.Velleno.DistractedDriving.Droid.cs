/*
 * Exposes a Java distracted-driving record provider to managed code as a wrapper class
 * implementing the trip-detection external record provider interface. It also declares a no-op
 * platform attribute and an empty type-registration hook. The wrapper holds a JNI handle to its
 * Java peer and shares one static peer-member table with every instance. Constructors create the
 * Java object only when no handle exists yet, and the property and the Add method forward their
 * calls through that table. Managed arguments are passed as raw JNI handles and kept alive until
 * the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace System.Runtime.Versioning {
	[global::System.AttributeUsage (global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Module | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Event, AllowMultiple=true, Inherited=false)]
	[global::System.Diagnostics.Conditional ("NEVER")]
	internal sealed partial class SupportedOSPlatformAttribute : global::System.Attribute {
		/// <summary>
		/// The platform name is discarded, and the Conditional attribute on the class drops every
		/// use of this attribute unless a NEVER symbol is defined.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName) {}
	}
}
namespace Java.Interop {
	internal class __TypeRegistrations {
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type mappings preserved")]
		public static void RegisterPackages ()
		{
			// Both arrays are empty, so no Java package prefixes or type converters are registered
			// here.
			global::Java.Interop.TypeManager.RegisterPackages (new string[]{ }, new global::System.Converter<string, global::System.Type> [] {  });

		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type mappings preserved")]
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			// A null mapping means the Java type is unknown and the method returns null. Otherwise
			// Type.GetType resolves the mapped name, and it can still return null if that type
			// cannot be loaded.
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null) return null; else return global::System.Type.GetType (type);
		}
	}
}
namespace Com.Ixratia.Mobile.Android.Distracteddriving {
	[global::Android.Runtime.Register ("com/ixratia/mobile/android/distracteddriving/DistractedDrivingRecordProvider", DoNotGenerateAcw=true)]
	public sealed class DistractedDrivingRecordProvider : global::Java.Lang.Object, global::Android.Runtime.IJavaObject, global::Com.Ixratia.Mobile.Android.Tripdetection.IExternalRecordProvider {
		/// <summary>
		/// Looked up by this JNI class name, and reused by all instances to find the class and
		/// method IDs for every call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/distracteddriving/DistractedDrivingRecordProvider", typeof (global::Com.Ixratia.Mobile.Android.Distracteddriving.DistractedDrivingRecordProvider));

		/// <summary>
		/// Raw JNI class reference for the Java class, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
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
			// This and ThresholdType report this binding's own Java class and managed type to the
			// base object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value tells the runtime how to
		/// treat ownership of the incoming reference.
		/// </summary>
		internal DistractedDrivingRecordProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixratia.mobile.android.distracteddriving']/class[@name='DistractedDrivingRecordProvider']/constructor[@name='DistractedDrivingRecordProvider' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Obsolete ("deprecated")]
		public unsafe DistractedDrivingRecordProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so creating another one
			// would make a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The steps must run in this order. The first call allocates the Java instance,
				// SetHandle takes over its local reference, and FinishCreateInstance runs the Java
				// no-argument constructor on the now-bound object.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.distracteddriving']/class[@name='DistractedDrivingRecordProvider']/constructor[@name='DistractedDrivingRecordProvider' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DistractedDrivingRecordProvider (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference. A context that is not a
				// Java.Lang.Object would throw an InvalidCastException at this cast.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context reachable until the JNI call has finished with its handle, so
				// the garbage collector cannot free it mid-call.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.distracteddriving']/class[@name='DistractedDrivingRecordProvider']/method[@name='getRequiredPermissions' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<global::Com.Draretix.Android.Provider.DsProviderPermission> RequiredPermissions {
			[global::Android.Runtime.Register ("getRequiredPermissions", "()Ljava/util/List;", "")]
			get {
				try {
					// Each read makes a fresh non-virtual JNI call to getRequiredPermissions. The
					// returned java.util.List is wrapped as a JavaList that takes ownership of the
					// local reference, and no copy is cached.
					return global::Android.Runtime.JavaList<global::Com.Draretix.Android.Provider.DsProviderPermission>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRequiredPermissions.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.distracteddriving']/class[@name='DistractedDrivingRecordProvider']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.tripdetection.ExternalRecordCallback']]"
		[global::Android.Runtime.Register ("add", "(Lcom/ixratia/mobile/android/tripdetection/ExternalRecordCallback;)V", "")]
		public unsafe void Add (global::Com.Ixratia.Mobile.Android.Tripdetection.IExternalRecordCallback callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback becomes a null JNI reference. The cast requires any non-null
				// implementation to derive from Java.Lang.Object.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("add.(Lcom/ixratia/mobile/android/tripdetection/ExternalRecordCallback;)V", this, __args);
			} finally {
				// Keeps the callback alive until the Java add call has returned.
				global::System.GC.KeepAlive (callback);
			}
		}

	}
}
