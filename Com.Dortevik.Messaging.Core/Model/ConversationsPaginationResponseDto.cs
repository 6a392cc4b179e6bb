/*
 * Exposes a Java class that has only a no-argument constructor and one boolean method, a. A calls
 * a in Java through the shared _members table. When Java calls a on an instance whose managed type
 * overrides A, the call comes back through n_A; the Register attribute names GetAHandler, which
 * builds the delegate for n_A and caches it in cb_a.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ConversationsPaginationResponseDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/ConversationsPaginationResponseDto", DoNotGenerateAcw=true)]
	public partial class ConversationsPaginationResponseDto : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class and caches the method IDs for both the constructor and a. The
		/// class path must match the one in the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/ConversationsPaginationResponseDto", typeof (ConversationsPaginationResponseDto));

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

		protected ConversationsPaginationResponseDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ConversationsPaginationResponseDto']/constructor[@name='ConversationsPaginationResponseDto' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConversationsPaginationResponseDto ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if a Java instance is already bound, so a second Java object is never created
			// for this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// With no arguments, null is passed for the argument array to match the "()V"
				// signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// Binds the handle between the two creation steps, so callbacks made while the
				// Java constructor runs already find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			// Builds the delegate on first request and reuses it on later requests.
			if (cb_a is null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_A);
			return cb_a;
		}

		/// <summary>
		/// The return is a JNI boolean ("Z" in the signature), a primitive, so it passes straight
		/// back to Java with no reference to create or free.
		/// </summary>
		static bool n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.ConversationsPaginationResponseDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConversationsPaginationResponseDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ConversationsPaginationResponseDto']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Z", "GetAHandler")]
		public virtual unsafe bool A ()
		{
			const string __id = "a.()Z";
			try {
				// InvokeVirtualBooleanMethod returns the value itself rather than a handle. That
				// is why there is nothing to release and the finally block is empty.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}
}
