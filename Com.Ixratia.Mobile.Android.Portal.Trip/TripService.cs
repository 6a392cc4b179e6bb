/*
 * Makes a Java trip service object usable from C# by forwarding each call across JNI. The
 * constructor creates the Java object from an identity. Every Fetch and FetchAll overload turns
 * its arguments into JNI values, calls the Java method with the same signature directly on that
 * object, and wraps the Java request it returns as an IRequest. All lookups go through the shared
 * _members table. That table is keyed by method name plus JNI signature strings, which must match
 * the Java class exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixratia.Mobile.Android.Portal.Trip
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']"
	[global::Android.Runtime.Register("com/ixratia/mobile/android/portal/trip/TripService", DoNotGenerateAcw = true)]
	public sealed partial class TripService : global::Com.Ixratia.Mobile.Android.Portal.Trip.SerializableService {
		/// <summary>
		/// Every member of this class shares this table. It resolves the named Java class once and
		/// caches the method IDs looked up by the "name.signature" strings below. If the class name
		/// or any signature string stops matching the Java side, the lookup fails at run time, not
		/// at compile time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/portal/trip/TripService", typeof (TripService));

		/// <summary>
		/// Raw JNI handle of this exact Java class. It hides the parent's member of the same name,
		/// so code that needs this class does not get the parent's handle by mistake.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the inherited Java.Lang.Object machinery at this class's member table instead of
		/// the parent's, so inherited helpers resolve against the Java TripService class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report to the base object which Java class and which
		/// managed type this binding stands for.
		/// </summary>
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
		/// Wraps a Java object that already exists, for example one handed back by GetObject. The
		/// transfer value says whether this wrapper takes over the given reference or only borrows
		/// it.
		/// </summary>
		internal TripService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/ixratia/mobile/android/common/Identity;)V", "")]
		public unsafe TripService (global::Com.Ixratia.Mobile.Android.Common.Identity identity)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor has already bound this wrapper to a
			// Java object, so the Java constructor must not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null identity reaches Java as a null reference; nothing here checks it.
				__args [0] = new JniArgumentValue ((identity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) identity).Handle);
				// StartCreateInstance allocates the Java object, SetHandle takes ownership of the
				// returned local reference, and FinishCreateInstance runs the Java constructor
				// with the same signature and arguments. They run in that order so the new object
				// is bound to this wrapper before its constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/ixratia/mobile/android/common/Identity;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/ixratia/mobile/android/common/Identity;)V", this, __args);
			} finally {
				// Keeps identity reachable until the JNI calls finish. Only its raw handle went
				// into the argument buffer, so collecting the wrapper early could release that
				// handle in the middle of the call.
				GC.KeepAlive (identity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']/method[@name='fetch' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.common.ResultCallback']]"
		[Register ("fetch", "(Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", "")]
		public unsafe global::Com.Ixratia.Mobile.Android.Common.IRequest Fetch (global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback)
		{
			// Calls Java fetch(ResultCallback) on this object without virtual dispatch, which fits
			// a sealed class. A null callback is passed as a null reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fetch.(Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", this, __args);
				// GetObject wraps the returned local reference in a managed IRequest and takes
				// over that reference. A null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.IRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// As in the constructor, the callback's wrapper must outlive the call that uses
				// its handle.
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']/method[@name='fetch' and count(parameter)=2 and parameter[1][@type='com.ixratia.mobile.android.portal.user.User'] and parameter[2][@type='com.ixratia.mobile.android.common.ResultCallback']]"
		[Register ("fetch", "(Lcom/ixratia/mobile/android/portal/user/User;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", "")]
		public unsafe global::Com.Ixratia.Mobile.Android.Common.IRequest Fetch (global::Com.Ixratia.Mobile.Android.Portal.User.User user, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback)
		{
			// Same pattern with a user and a callback. Both are passed by handle, each null
			// becomes a null reference, and both are kept alive until Java returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fetch.(Lcom/ixratia/mobile/android/portal/user/User;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.IRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (user);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']/method[@name='fetch' and count(parameter)=3 and parameter[1][@type='com.ixratia.mobile.android.portal.user.User'] and parameter[2][@type='java.util.Set'] and parameter[3][@type='com.ixratia.mobile.android.common.ResultCallback']]"
		[Register ("fetch", "(Lcom/ixratia/mobile/android/portal/user/User;Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", "")]
		public unsafe global::Com.Ixratia.Mobile.Android.Common.IRequest Fetch (global::Com.Ixratia.Mobile.Android.Portal.User.User user, global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter> filters, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback)
		{
			// Copies filters into a new Java set before the call, because the Java method takes a
			// java.util.Set and not a .NET collection. This method owns that local reference and
			// frees it in finally, whether the call returns or throws. The conversion runs before
			// try, so a failed conversion leaves nothing to free.
			var native_filters = global::Android.Runtime.JavaSet<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter>.ToLocalJniHandle (filters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
				__args [1] = new JniArgumentValue (native_filters);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fetch.(Lcom/ixratia/mobile/android/portal/user/User;Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.IRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Each JNI frame can hold only a limited number of local references, so the
				// temporary set is deleted as soon as the call is done rather than when the frame
				// ends.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filters);
				GC.KeepAlive (user);
				GC.KeepAlive (filters);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']/method[@name='fetch' and count(parameter)=4 and parameter[1][@type='com.ixratia.mobile.android.portal.user.User'] and parameter[2][@type='java.util.Set'] and parameter[3][@type='java.util.Set'] and parameter[4][@type='com.ixratia.mobile.android.common.ResultCallback']]"
		[Register ("fetch", "(Lcom/ixratia/mobile/android/portal/user/User;Ljava/util/Set;Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", "")]
		public unsafe global::Com.Ixratia.Mobile.Android.Common.IRequest Fetch (global::Com.Ixratia.Mobile.Android.Portal.User.User user, global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter> filters, global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion> expansions, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback)
		{
			// Builds two temporary Java sets, one of Filter values and one of Expansion values.
			// Both go to Java in the order the signature lists them: user, filters, expansions,
			// callback.
			var native_filters = global::Android.Runtime.JavaSet<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter>.ToLocalJniHandle (filters);
			var native_expansions = global::Android.Runtime.JavaSet<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion>.ToLocalJniHandle (expansions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
				__args [1] = new JniArgumentValue (native_filters);
				// Both parameters have the same Java type, java.util.Set. Swapping these two slots
				// would neither fail to compile nor fail at the JNI boundary; each set would
				// simply arrive in the other's place.
				__args [2] = new JniArgumentValue (native_expansions);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fetch.(Lcom/ixratia/mobile/android/portal/user/User;Ljava/util/Set;Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.IRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both temporary sets are freed only after the call, because Java reads them
				// during fetch.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filters);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_expansions);
				GC.KeepAlive (user);
				GC.KeepAlive (filters);
				GC.KeepAlive (expansions);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']/method[@name='fetch' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.ixratia.mobile.android.common.ResultCallback']]"
		[Register ("fetch", "(Ljava/lang/String;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", "")]
		public unsafe global::Com.Ixratia.Mobile.Android.Common.IRequest Fetch (string id, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback)
		{
			// Copies id into a new Java string, a local reference this method owns. A null id
			// yields IntPtr.Zero and reaches Java as null.
			var native_id = global::Android.Runtime.JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fetch.(Ljava/lang/String;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.IRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java string copy. id needs no KeepAlive, because Java only ever sees
				// the copy.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']/method[@name='fetch' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Set'] and parameter[3][@type='com.ixratia.mobile.android.common.ResultCallback']]"
		[Register ("fetch", "(Ljava/lang/String;Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", "")]
		public unsafe global::Com.Ixratia.Mobile.Android.Common.IRequest Fetch (string id, global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion> expansions, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback)
		{
			// Combines the string lookup with a temporary expansions set. Both native values are
			// local references owned here and freed in finally after Java returns.
			var native_id = global::Android.Runtime.JNIEnv.NewString (id);
			var native_expansions = global::Android.Runtime.JavaSet<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion>.ToLocalJniHandle (expansions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_expansions);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fetch.(Ljava/lang/String;Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.IRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_expansions);
				GC.KeepAlive (expansions);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']/method[@name='fetchAll' and count(parameter)=1 and parameter[1][@type='com.ixratia.mobile.android.common.ResultCallback']]"
		[Register ("fetchAll", "(Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", "")]
		public unsafe global::Com.Ixratia.Mobile.Android.Common.IRequest FetchAll (global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback)
		{
			// The FetchAll overloads work like Fetch but take no user or id. This one sends only
			// the callback.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Results are handled the same way as in Fetch: GetObject wraps the local
				// reference and takes it over, and a null result gives null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fetchAll.(Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.IRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']/method[@name='fetchAll' and count(parameter)=2 and parameter[1][@type='java.util.Set'] and parameter[2][@type='com.ixratia.mobile.android.common.ResultCallback']]"
		[Register ("fetchAll", "(Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", "")]
		public unsafe global::Com.Ixratia.Mobile.Android.Common.IRequest FetchAll (global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter> filters, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback)
		{
			// Filters go to Java as a temporary set, as in Fetch, and are freed once the call
			// ends.
			var native_filters = global::Android.Runtime.JavaSet<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter>.ToLocalJniHandle (filters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filters);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fetchAll.(Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.IRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filters);
				GC.KeepAlive (filters);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService']/method[@name='fetchAll' and count(parameter)=3 and parameter[1][@type='java.util.Set'] and parameter[2][@type='java.util.Set'] and parameter[3][@type='com.ixratia.mobile.android.common.ResultCallback']]"
		[Register ("fetchAll", "(Ljava/util/Set;Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", "")]
		public unsafe global::Com.Ixratia.Mobile.Android.Common.IRequest FetchAll (global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter> filters, global::System.Collections.Generic.ICollection<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion> expansions, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback)
		{
			// The filters set is built first and placed first, then the expansions set. This
			// matches the signature string; since both are java.util.Set, a mix-up would not be
			// caught anywhere.
			var native_filters = global::Android.Runtime.JavaSet<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter>.ToLocalJniHandle (filters);
			var native_expansions = global::Android.Runtime.JavaSet<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion>.ToLocalJniHandle (expansions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_filters);
				__args [1] = new JniArgumentValue (native_expansions);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fetchAll.(Ljava/util/Set;Ljava/util/Set;Lcom/ixratia/mobile/android/common/ResultCallback;)Lcom/ixratia/mobile/android/common/Request;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Common.IRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both sets are deleted whether fetchAll returned or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filters);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_expansions);
				GC.KeepAlive (filters);
				GC.KeepAlive (expansions);
				GC.KeepAlive (callback);
			}
		}
	}
}
