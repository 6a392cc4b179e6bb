/*
 * Binds the abstract Java class Status, whose constructor takes an int code, a string message and
 * an optional data object. Managed code builds one through the four-argument constructor, which
 * turns each argument into a JNI value and asks Java to run the matching constructor. The
 * handle-taking constructor wraps a Java Status that already exists. StatusInvoker gives the
 * runtime a concrete type for wrapping Java Status objects, because Status itself is abstract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixratia.Mobile.Android.Tripdetection {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='Status']"
	[global::Android.Runtime.Register ("com/ixratia/mobile/android/tripdetection/Status", DoNotGenerateAcw=true)]
	public abstract class Status : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/tripdetection/Status", typeof (Status));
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

		protected Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='Status']/constructor[@name='Status' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[Register (".ctor", "(ILjava/lang/String;Ljava/lang/Object;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Status (int code, string message, global::Java.Lang.Object? data, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(ILjava/lang/String;Ljava/lang/Object;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

			// If a Java object is already attached to this wrapper, return without creating
			// another one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The message must exist as a Java string before the call; the local reference created
			// here is released in the finally block whether construction succeeds or throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Four slots in the order of the JNI signature: int, String, Object,
				// DefaultConstructorMarker. A null data or marker is passed as IntPtr.Zero, which
				// Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [3] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The wrapper takes ownership of the new object's local reference before
				// FinishCreateInstance completes the setup.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deleting the string's local reference here keeps repeated constructions from
				// using up the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_message);
				// Keeps the managed wrappers reachable until the JNI call has returned, so their
				// handles stay valid while Java reads them.
				GC.KeepAlive (data);
				GC.KeepAlive (_constructor_marker);
			}
		}
	}

	/// <summary>
	/// Registered under the same Java name as Status; it is the concrete type used to wrap Java
	/// Status objects.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixratia/mobile/android/tripdetection/Status", DoNotGenerateAcw=true)]
	internal class StatusInvoker : Status {
		public StatusInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/tripdetection/Status", typeof (StatusInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
