/*
 * Wraps a Java broadcast receiver class and its inner IntentKeys class so managed code can create
 * them and forward OnReceive across JNI. Each wrapper keeps one static peer-member table keyed by
 * its Java class name, and class_ref, ThresholdClass and every call resolve through it.
 * Construction has two phases: the Java object is allocated, bound to this managed peer with
 * SetHandle, and only then does its Java constructor run. IntentKeys needs an existing outer
 * receiver, whose handle is passed as the hidden first constructor argument of the inner Java
 * class.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Qualtrics.Digital
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsNotificationManager']"
	[global::Android.Runtime.Register("com/qualtrics/digital/QualtricsNotificationManager", DoNotGenerateAcw = true)]
	public sealed partial class QualtricsNotificationManager : global::Android.Content.BroadcastReceiver {
		/// <summary>
		/// Handle of the Java class object, shared by every instance through the static member
		/// table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/qualtrics/digital/QualtricsNotificationManager", typeof (QualtricsNotificationManager));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this peer takes over javaReference or leaves it with the caller.
		/// </summary>
		internal QualtricsNotificationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsNotificationManager']/constructor[@name='QualtricsNotificationManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe QualtricsNotificationManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means this peer is being attached to an existing Java
			// object, so no second Java object is allocated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// calls back into managed code during construction find this peer.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// TransferLocalRef hands the local reference to the peer, which keeps its own
				// reference and releases the local one.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsNotificationManager']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
		public override unsafe void OnReceive (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
		{
			// Java method name plus JNI signature; the member table resolves the method ID from
			// this key and caches it.
			const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context or intent is sent as a Java null (handle zero) rather than
				// throwing.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// Dispatched as an abstract call, so the onReceive of the Java object's actual
				// class runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the argument wrappers reachable until the Java call returns, so
				// finalization cannot release their Java references while their handles are in
				// use.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (intent);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsNotificationManager.IntentKeys']"
		[global::Android.Runtime.Register ("com/qualtrics/digital/QualtricsNotificationManager$IntentKeys", DoNotGenerateAcw = true)]
		public sealed partial class IntentKeys : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/qualtrics/digital/QualtricsNotificationManager$IntentKeys", typeof (IntentKeys));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal IntentKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsNotificationManager.IntentKeys']/constructor[@name='QualtricsNotificationManager.IntentKeys' and count(parameter)=1 and parameter[1][@type='com.qualtrics.digital.QualtricsNotificationManager']]"
			[Register (".ctor", "(Lcom/qualtrics/digital/QualtricsNotificationManager;)V", "")]
			public unsafe IntentKeys (global::Com.Qualtrics.Digital.QualtricsNotificationManager __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Java inner-class constructors take the outer instance as their first parameter;
				// building the signature from the declaring type's JNI name gives the same
				// signature as the Register attribute above: one object of the outer class,
				// returning void.
				string ctorSignature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null outer instance is sent as a Java null.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					JniObjectReference o;
					o = _members.InstanceMethods.StartCreateInstance (ctorSignature, this.GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (ctorSignature, this, __args);
				} finally {
					// Only __self needs keeping alive, since it is the sole wrapper whose handle
					// was passed into JNI.
					global::System.GC.KeepAlive (__self);
				}
			}
		}
	}
}
