/*
 * Exposes a Java class to managed code through one shared static JNI member table, _members. Calls
 * from managed code go outward: the list constructor creates the Java object, and A and B call the
 * Java methods a and b and wrap their results. Calls from Java come back inward: n_A and n_B look
 * up the managed peer and call the virtual A or B, so a managed override can answer Java. The
 * Register attributes link each method to its handler getter. A returns its java.util.List through
 * JavaList, and B returns a ConversationsPaginationResponseDto peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ConversationsListResponseDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/ConversationsListResponseDto", DoNotGenerateAcw=true)]
	public partial class ConversationsListResponseDto : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class lookup and caches method IDs keyed by "name.signature" strings.
		/// Every constructor and method in this class goes through it, so the class path here must
		/// match the one in the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/ConversationsListResponseDto", typeof (ConversationsListResponseDto));

		internal static IntPtr class_ref {
			// Returns the JNI handle of the Java class resolved by _members, not of any instance.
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
			// ThresholdClass and ThresholdType both report this binding's own Java class and
			// managed type. The Java.Lang.Object base uses them to tell this binding apart from
			// managed subclasses of it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "930046dea903e0222562ee10c1bd3422af3c153d")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating an object. The transfer
		/// argument says whether this peer takes over that reference or leaves it with the caller.
		/// </summary>
		protected ConversationsListResponseDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ConversationsListResponseDto']/constructor[@name='ConversationsListResponseDto' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dortevik.messaging.core.model.ConversationDto&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe ConversationsListResponseDto (global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto> p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already bound to this peer. Going on would
			// create a second Java object and replace the handle.
			if (Handle != IntPtr.Zero)
				return;

			// Builds a local JNI reference to a java.util.List holding p0's items. The finally
			// block frees it whether or not construction succeeds.
			IntPtr native_p0 = Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto>.ToLocalJniHandle (p0);
			try {
				// A single argument slot on the stack, matching the one parameter in the
				// "(Ljava/util/List;)V" signature. It is valid only for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Creation is split into two steps. StartCreateInstance allocates the Java object
				// for the runtime type from GetType(). SetHandle binds it to this peer before
				// FinishCreateInstance runs the Java constructor, so any Java callback made during
				// construction already resolves to this managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the list reference made above. KeepAlive keeps p0 from being collected
				// until the native call has finished with it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate that Java-to-managed calls of a go through. It stays null until
		/// GetAHandler first builds it.
		/// </summary>
		static Delegate? cb_a;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on A names this getter. The runtime calls it to bind Java's a to
		/// n_A when a managed subclass overrides A.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a is null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			// The this reference and the argument references belong to the JNI call frame, so
			// DoNotTransfer keeps the peer from freeing them.
			global::Com.Dortevik.Messaging.Core.Model.ConversationsListResponseDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConversationsListResponseDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed list returned by A into a new local reference. That reference is
			// handed back to Java as the return value.
			return Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto>.ToLocalJniHandle (__this.A ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ConversationsListResponseDto']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Ljava/util/List;", "GetAHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto> A ()
		{
			const string __id = "a.()Ljava/util/List;";
			try {
				// The null argument pointer matches the parameterless "()Ljava/util/List;"
				// signature. The method is called virtually, so a Java override of a runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over the returned local reference and
				// free it. The null-forgiving operator only silences the compiler; a null Java
				// result still comes back as null.
				return global::Android.Runtime.JavaList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate? cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b is null)
				cb_b = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_B);
			return cb_b;
		}

		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.ConversationsListResponseDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConversationsListResponseDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the peer returned by B to a local reference for Java, or to a zero handle
			// when B returns null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.B ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='ConversationsListResponseDto']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()Lcom/dortevik/messaging/core/model/ConversationsPaginationResponseDto;", "GetBHandler")]
		public virtual unsafe global::Com.Dortevik.Messaging.Core.Model.ConversationsPaginationResponseDto B ()
		{
			const string __id = "b.()Lcom/dortevik/messaging/core/model/ConversationsPaginationResponseDto;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns the existing managed peer for the Java object when there is one, and
				// otherwise creates a wrapper. Either way it takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.ConversationsPaginationResponseDto> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
	}
}
