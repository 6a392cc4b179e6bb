/*
 * Wraps a Java coordinates object whose two values, read through getLat and getLong, are boxed
 * java.lang.Double objects. The public constructor creates the Java object from two Double peers,
 * either of which may be null, and the Lat and Long getters read the values back through JNI. Both
 * getters are virtual with registered handlers. A managed subclass can override them, and Java
 * calls to getLat or getLong are then routed to the override through the static n_ methods.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core {

	/// <summary>
	/// <para>Class representing geographical coordinates.</para>
	/// </summary>
	/// <java-name>
	/// com/dortevik/messaging/core/Coordinates
	/// </java-name>
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/Coordinates", DoNotGenerateAcw=true)]
	public class Coordinates : global::Java.Lang.Object, global::Java.IO.ISerializable {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/Coordinates", typeof (Coordinates));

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
		/// Wraps an existing Java object instead of creating a new one.
		/// </summary>
		protected Coordinates (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Coordinates']/constructor[@name='Coordinates' and count(parameter)=2 and parameter[1][@type='java.lang.Double'] and parameter[2][@type='java.lang.Double']]"
		[Register (".ctor", "(Ljava/lang/Double;Ljava/lang/Double;)V", "")]
		public unsafe Coordinates (global::Java.Lang.Double? p0, global::Java.Lang.Double? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java built this object first and the handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each Double is passed by its Java handle, or a zero handle when null. So new
				// Coordinates(null, null) sends two zero handles to the Java constructor.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Allocation uses GetType() so a managed subclass gets its own Java class. The
				// Java constructor then runs with the same two arguments after the handle is
				// bound.
				var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Double;Ljava/lang/Double;)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Double;Ljava/lang/Double;)V", this, __args);
			} finally {
				// Keeps both Double peers alive until the Java constructor has returned, since
				// only their raw handles were passed.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
		static Delegate? cb_getLat;
#pragma warning disable 0169
		/// <summary>
		/// Built on the first request and cached. The runtime finds it by the name in the getLat
		/// Register attribute to link the Java method to a managed override.
		/// </summary>
		static Delegate GetGetLatHandler ()
		{
			if (cb_getLat == null)
				cb_getLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLat);
			return cb_getLat;
		}

		static IntPtr n_GetLat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Coordinates __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Coordinates> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference to the returned Double for the Java
			// caller to use.
			return JNIEnv.ToLocalJniHandle (__this.Lat);
		}
#pragma warning restore 0169

		static Delegate cb_getLong;
#pragma warning disable 0169
		static Delegate GetGetLongHandler ()
		{
			if (cb_getLong == null)
				cb_getLong = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLong);
			return cb_getLong;
		}

		static IntPtr n_GetLong (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dortevik.Messaging.Core.Coordinates __this = global::Java.Lang.Object.GetObject<global::Com.Dortevik.Messaging.Core.Coordinates> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Long);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Coordinates']/method[@name='getLat' and count(parameter)=0]"
		public unsafe virtual global::Java.Lang.Double? Lat {
			[Register ("getLat", "()Ljava/lang/Double;", "GetGetLatHandler")]
			get {
				const string __id = "getLat.()Ljava/lang/Double;";
				try {
					// Virtual Java call to getLat. The Double result is wrapped as a managed peer
					// that takes over the returned local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core']/class[@name='Coordinates']/method[@name='getLong' and count(parameter)=0]"
		public unsafe virtual global::Java.Lang.Double? Long {
			[Register ("getLong", "()Ljava/lang/Double;", "GetGetLongHandler")]
			get {
				const string __id = "getLong.()Ljava/lang/Double;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
#pragma warning restore 1591
