/*
 * Binds the abstract Java class Monitor to a managed type, so managed code can subclass it or hold
 * Java instances of it. Each JNI lookup in Monitor goes through the shared `_members` cache. The
 * public constructor asks Java to create the matching object, while the handle-taking constructor
 * wraps one that already exists. MonitorInvoker is a concrete type for wrapping Java Monitor
 * objects, because Monitor itself is abstract and cannot be instantiated.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixratia.Mobile.Android.Tripdetection {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='Monitor']"
	[global::Android.Runtime.Register ("com/ixratia/mobile/android/tripdetection/Monitor", DoNotGenerateAcw=true)]
	public abstract class Monitor : global::Java.Lang.Object, IDataAnalyzer {
		/// <summary>
		/// Per-type cache of the Java class and its member IDs, keyed by the JNI class name; the
		/// class handle properties below read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/tripdetection/Monitor", typeof (Monitor));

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

		protected Monitor (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/class[@name='Monitor']/constructor[@name='Monitor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Monitor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero Handle means a Java object is already attached to this wrapper, so the
			// constructor returns instead of creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than typeof(Monitor) lets a managed subclass have the
				// Java class for its own type constructed.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// TransferLocalRef hands the new local reference to this wrapper, which owns it
				// from here on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	}

	/// <summary>
	/// Registered under the same Java name as Monitor, with its own `_members` keyed on
	/// typeof(MonitorInvoker).
	/// </summary>
	[global::Android.Runtime.Register ("com/ixratia/mobile/android/tripdetection/Monitor", DoNotGenerateAcw=true)]
	internal class MonitorInvoker : Monitor {
		public MonitorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/tripdetection/Monitor", typeof (MonitorInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
