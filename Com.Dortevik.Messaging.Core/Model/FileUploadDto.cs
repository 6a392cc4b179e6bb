/*
 * Exposes a Serializable Java class that has a no-argument constructor and one string method, a. A
 * calls a in Java and copies the result into a managed string. When Java calls a on a managed
 * subclass, the call comes back through n_A, which is reached by the delegate that GetAHandler
 * builds and caches. All calls share the _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FileUploadDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/FileUploadDto", DoNotGenerateAcw=true)]
	public partial class FileUploadDto : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Resolves the Java class and caches the method IDs used by the constructor and by A.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/FileUploadDto", typeof (FileUploadDto));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "930046dea903e0222562ee10c1bd3422af3c153d")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "930046dea903e0222562ee10c1bd3422af3c153d")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "930046dea903e0222562ee10c1bd3422af3c153d")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding who owns it.
		/// </summary>
		protected FileUploadDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FileUploadDto']/constructor[@name='FileUploadDto' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FileUploadDto ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if this peer already has a Java instance, so no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes null arguments for "()V". Binding the handle before FinishCreateInstance
				// lets constructor callbacks resolve to this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_a;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a is null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.FileUploadDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.FileUploadDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies A's result into a new Java string whose local reference goes back to Java.
			// Null becomes a zero handle.
			return global::Android.Runtime.JNIEnv.NewString (__this.A ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='FileUploadDto']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Ljava/lang/String;", "GetAHandler")]
		public virtual unsafe string? A ()
		{
			const string __id = "a.()Ljava/lang/String;";
			try {
				// The call is virtual, so a Java override of a is honored.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString takes over the returned local reference and frees it. A null from Java
				// comes back as null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
