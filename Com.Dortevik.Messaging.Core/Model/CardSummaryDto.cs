/*
 * Wraps a Java object of class com/dortevik/messaging/core/model/CardSummaryDto so managed code
 * can create one and read two string values from it. The static _members table is built once from
 * the Java class name, and every member works through it. The constructor asks _members to create
 * a Java instance and bind it to this object. A and B ask _members to call the Java methods a and
 * b and turn each returned Java string into a .NET string. The n_A and n_B callbacks, handed out
 * lazily by GetAHandler and GetBHandler, run the other way: they let a Java call to a or b reach a
 * managed override.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Dortevik.Messaging.Core.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CardSummaryDto']"
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/model/CardSummaryDto", DoNotGenerateAcw=true)]
	public class CardSummaryDto : global::Java.Lang.Object, global::Java.IO.ISerializable
	{
		/// <summary>
		/// Handle of the Java class object, read from _members rather than looked up again on each
		/// use.
		/// </summary>
		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer says whether this object takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected CardSummaryDto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CardSummaryDto']/constructor[@name='CardSummaryDto' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CardSummaryDto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already bound to this object, so creating
			// another here would leave two Java objects behind one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the new local reference to this object, which manages it
				// from here on; FinishCreateInstance comes after SetHandle because it works on the
				// bound instance.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_a;
		#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			// The delegate is made on the first request and cached, so every later Java call of a
			// reuses it.
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller owns native__this; calling the virtual A means
			// a managed subclass override is what Java reaches.
			global::Com.Dortevik.Messaging.Core.Model.CardSummaryDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.CardSummaryDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.A ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CardSummaryDto']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Ljava/lang/String;", "GetAHandler")]
		public virtual unsafe string? A ()
		{
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("a.()Ljava/lang/String;", this, null);
				// GetString copies the returned Java string into a .NET string and, with
				// TransferLocalRef, takes ownership of the local reference so it is released.
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_b;
		#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_B);
			return cb_b;
		}

		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Model.CardSummaryDto __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Model.CardSummaryDto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.B ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.model']/class[@name='CardSummaryDto']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()Ljava/lang/String;", "GetBHandler")]
		public virtual unsafe string? B ()
		{
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("b.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static initialisation binds this table to the Java class name before any member above
		/// can use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/model/CardSummaryDto", typeof (CardSummaryDto));
	}
}
