/*
 * Exposes the Java class com/dortevik/messaging/core/model/UpgradeDto to managed code as a
 * serializable Java object whose one bound method, A, calls the Java method a and wraps the
 * UpgradeAppUserDto it returns. Calls flow both ways. Managed callers reach Java through the
 * shared _members lookup table, and Java calls to a on a managed subclass come back through
 * GetAHandler and n_A.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='UpgradeDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/UpgradeDto", DoNotGenerateAcw=true)]
	public class UpgradeDto : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Shared per-class JNI lookup table keyed by the Java class name; every constructor,
		/// property and method here resolves its class and method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/UpgradeDto", typeof (UpgradeDto));

		internal   static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected UpgradeDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='UpgradeDto']/constructor[@name='UpgradeDto' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe UpgradeDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, such as when Java itself
			// constructed a managed subclass instance, so creating another here would leave the
			// peer pointing at the wrong object.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be stored before FinishCreateInstance runs the Java ()V constructor
			// on it; TransferLocalRef makes this wrapper own and release the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			// Built once and kept in a static field so the delegate handed to the runtime stays
			// reachable instead of being collected.
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.UpgradeDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.UpgradeDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java owns the incoming this reference, hence DoNotTransfer; the result goes back as
			// a fresh local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.A ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='UpgradeDto']/method[@name='a' and count(parameter)=0]"
		[global::Android.Runtime.Register ("a", "()Lcom/dortevik/messaging/core/model/UpgradeAppUserDto;", "GetAHandler")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.UpgradeAppUserDto A ()
		{
			const string __id = "a.()Lcom/dortevik/messaging/core/model/UpgradeAppUserDto;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.UpgradeAppUserDto> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
