/*
 * Exposes the static methods of a Java class to .NET by calling them through JNI. Each wrapper
 * turns its managed arguments into local JNI references and packs them into a stack-allocated
 * argument array. It then invokes the Java static method by its name and signature through the
 * shared _members table. Afterwards it deletes the local references and keeps the managed
 * arguments alive until the call has returned. The same _members object also supplies the class
 * handle and the threshold values read by the Java.Lang.Object base.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;
using System.Collections.Generic;
namespace Com.Adobe.Marketing.Mobile
{
	/// <summary>
	/// <para>Contains the public interface used to communicate with the Adobe Campaign Classic extension.</para>
	/// </summary>
	/// <java-name>
	/// com/adobe/marketing/mobile/CampaignClassic
	/// </java-name>
	[global::Android.Runtime.Register ("com/adobe/marketing/mobile/CampaignClassic", DoNotGenerateAcw=true)]
	public class CampaignClassic : global::Java.Lang.Object {

		/// <summary>
		/// Reads the same JNI class handle as ThresholdClass, taken from the shared _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Both threshold members read from _members, so they always name this Java class and
		/// CampaignClassic as its managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base whether to take ownership of
		/// the handle or copy it.
		/// </summary>
		protected CampaignClassic (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once per type and keyed by the JNI class name; every method call below looks up
		/// its target by the "name.signature" string passed to it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/adobe/marketing/mobile/CampaignClassic", typeof (CampaignClassic));

		/// <summary>
		/// <para>Send the push notification token to the Adobe Campaign Classic server. Additionallly, pass an optional.. </para>
		/// </summary>
		/// <java-name>
		/// registerDevice
		/// </java-name>
		[Register ("registerDevice", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Lcom/adobe/marketing/mobile/AdobeCallback;)V", "")]
		public static unsafe void RegisterDevice (string? token, string? userKey, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? additionalParams, global::Com.Adobe.Marketing.Mobile.IAdobeCallback? callback)
		{
			// The three local references are created before the try, so the finally block must
			// delete each one on every path.
			global::System.IntPtr native_token = global::Android.Runtime.JNIEnv.NewString (token);
			global::System.IntPtr native_userKey = global::Android.Runtime.JNIEnv.NewString (userKey);
			global::System.IntPtr native_additionalParams = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (additionalParams);
			try {
				// The four slots follow the parameter order in the JNI signature: token, userKey,
				// map, callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue (native_userKey);
				__args [2] = new JniArgumentValue (native_additionalParams);
				// A null callback passes a null Java reference; a non-null callback that is not a
				// Java.Lang.Object fails the cast with InvalidCastException before Java is called.
				__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The string must match the Register signature exactly, or the method lookup
				// fails.
				_members.StaticMethods.InvokeVoidMethod ("registerDevice.(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Lcom/adobe/marketing/mobile/AdobeCallback;)V", __args);
			} finally {
				// The local references are deleted even when the Java call throws, so repeated
				// calls do not fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_token);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userKey);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_additionalParams);
				// Only handles were passed to Java, so KeepAlive stops the dictionary and callback
				// from being collected before the call returns.
				global::System.GC.KeepAlive (additionalParams);
				global::System.GC.KeepAlive (callback);
			}
		}


		/// <summary>
		/// <para>Registers the Campaign extension with the Adobe <c> Mobile SDK</c>. </para>
		/// </summary>
		/// <java-name>
		/// registerExtension
		/// </java-name>
		[Register ("registerExtension", "()V", "")]
		public static unsafe void RegisterExtension ()
		{
			try {
				// The method takes no arguments, so a null argument pointer is passed, and the
				// finally block has nothing to release.
				_members.StaticMethods.InvokeVoidMethod ("registerExtension.()V", null);
			} finally {
			}
		}


		/// <summary>
		/// <para>This API is used to Track the notification click</para>
		/// </summary>
		/// <java-name>
		/// trackNotificationClick
		/// </java-name>
		[Register ("trackNotificationClick", "(Ljava/util/Map;)V", "")]
		public static unsafe void TrackNotificationClick (global::System.Collections.Generic.IDictionary<string, string>? trackInfo)
		{
			// The string map becomes a local java.util.Map reference, which is deleted in the
			// finally block after the call.
			global::System.IntPtr native_trackInfo = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (trackInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_trackInfo);
				_members.StaticMethods.InvokeVoidMethod ("trackNotificationClick.(Ljava/util/Map;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_trackInfo);
				global::System.GC.KeepAlive (trackInfo);
			}
		}


		/// <summary>
		/// <para>This API is used to Track the notification receive.</para>
		/// </summary>
		/// <java-name>
		/// trackNotificationReceive
		/// </java-name>
		[Register ("trackNotificationReceive", "(Ljava/util/Map;)V", "")]
		public static unsafe void TrackNotificationReceive (global::System.Collections.Generic.IDictionary<string, string>? trackInfo)
		{
			// Same steps as TrackNotificationClick, but the call goes to trackNotificationReceive.
			global::System.IntPtr native_trackInfo = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (trackInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_trackInfo);
				_members.StaticMethods.InvokeVoidMethod ("trackNotificationReceive.(Ljava/util/Map;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_trackInfo);
				global::System.GC.KeepAlive (trackInfo);
			}
		}

	}
}
