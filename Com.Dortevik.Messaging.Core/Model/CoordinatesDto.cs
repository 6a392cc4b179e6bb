/*
 * Exposes a Java class that implements java.io.Serializable and holds two nullable
 * java.lang.Double values. They are read through a() and b() and written through a(Double) and
 * b(Double). Each accessor has two paths. The managed method calls the Java method through
 * _members. The matching n_ method carries a Java call back to a managed override. The Register
 * attributes tell the overloads apart by signature, and each handler is cached in its own delegate
 * field. Arguments are passed as the Double objects' existing handles, so the code never creates
 * or frees a reference for them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CoordinatesDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/CoordinatesDto", DoNotGenerateAcw=true)]
	public partial class CoordinatesDto : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Caches every method ID under its "name.signature" key. The two overloads of a, and the
		/// two of b, therefore get separate entries.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/CoordinatesDto", typeof (CoordinatesDto));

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
		/// Wraps an existing Java reference; transfer decides whether this peer takes it over.
		/// </summary>
		protected CoordinatesDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CoordinatesDto']/constructor[@name='CoordinatesDto' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CoordinatesDto ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CoordinatesDto']/constructor[@name='CoordinatesDto' and count(parameter)=2 and parameter[1][@type='java.lang.Double'] and parameter[2][@type='java.lang.Double']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Double;Ljava/lang/Double;)V", "")]
		public unsafe CoordinatesDto (global::Java.Lang.Double? p0, global::Java.Lang.Double? p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already set, as the no-argument constructor does, so
			// no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Double is passed as a zero handle, which Java receives as null. Otherwise
				// the Double's own handle is lent for the call, so there is no local reference to
				// delete afterwards.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The type from GetType() lets a managed subclass get its matching Java type.
				// SetHandle comes before FinishCreateInstance so that callbacks during the Java
				// constructor reach this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Double;Ljava/lang/Double;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Double;Ljava/lang/Double;)V", this, __args);
			} finally {
				// Lending the raw handles is only valid while p0 and p1 stay alive, so KeepAlive
				// holds them until the native call returns.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate? cb_a;
#pragma warning disable 0169
		/// <summary>
		/// The getter named by the Register attribute on the parameterless A. Java's a() reaches
		/// n_A through the delegate it builds.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a is null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.CoordinatesDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.CoordinatesDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the Double from A into a new local reference for Java. A null result becomes a
			// zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.A ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CoordinatesDto']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Ljava/lang/Double;", "GetAHandler")]
		public virtual unsafe global::Java.Lang.Double? A ()
		{
			const string __id = "a.()Ljava/lang/Double;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns null when Java returns null. Otherwise it returns the Double's peer,
				// taking over the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Has its own field, separate from cb_a, because a(Double) has a different native
		/// signature and needs its own marshaling delegate, one with an argument and no return
		/// value.
		/// </summary>
		static Delegate? cb_a_Ljava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetA_Ljava_lang_Double_Handler ()
		{
			if (cb_a_Ljava_lang_Double_ is null)
				cb_a_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Ljava_lang_Double_);
			return cb_a_Ljava_lang_Double_;
		}

		static void n_A_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Model.CoordinatesDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.CoordinatesDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java argument to a managed Double, or to null. DoNotTransfer leaves the
			// reference with the JNI frame that owns it.
			global::Java.Lang.Double? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CoordinatesDto']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[Register ("a", "(Ljava/lang/Double;)V", "GetA_Ljava_lang_Double_Handler")]
		public virtual unsafe void A (global::Java.Lang.Double? p0)
		{
			// The signature in the key selects the setter overload of a rather than the getter.
			const string __id = "a.(Ljava/lang/Double;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Lends the handle the same way the two-argument constructor does. A null value
				// reaches Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 alive until InvokeVirtualVoidMethod has used its borrowed handle.
				global::System.GC.KeepAlive (p0);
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
			global::Com.Dortevik.Messaging.Core.Model.CoordinatesDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.CoordinatesDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns B's value as a new local reference, or a zero handle for null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.B ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CoordinatesDto']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()Ljava/lang/Double;", "GetBHandler")]
		public virtual unsafe global::Java.Lang.Double? B ()
		{
			const string __id = "b.()Ljava/lang/Double;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As in A(), a null from Java stays null, and any other value comes back as a
				// Double peer.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// A separate cache for b(Double), for the same reason cb_a_Ljava_lang_Double_ is kept
		/// apart from cb_a.
		/// </summary>
		static Delegate? cb_b_Ljava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetB_Ljava_lang_Double_Handler ()
		{
			if (cb_b_Ljava_lang_Double_ is null)
				cb_b_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_B_Ljava_lang_Double_);
			return cb_b_Ljava_lang_Double_;
		}

		static void n_B_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dortevik.Messaging.Core.Model.CoordinatesDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.CoordinatesDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrows the incoming reference without taking it over before passing the value to
			// the managed setter.
			global::Java.Lang.Double? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.B (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CoordinatesDto']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[Register ("b", "(Ljava/lang/Double;)V", "GetB_Ljava_lang_Double_Handler")]
		public virtual unsafe void B (global::Java.Lang.Double? p0)
		{
			const string __id = "b.(Ljava/lang/Double;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 goes out as a zero handle. Otherwise the Double's existing handle is
				// passed without copying.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
