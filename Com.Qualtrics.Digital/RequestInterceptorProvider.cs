/*
 * Wraps a Java object obtained from the static getInstance method, which holds a request
 * interceptor. RequestHandler is a virtual property backed by Java's getRequestHandler and
 * setRequestHandler and works in both directions: managed reads and writes call into Java, while
 * the two n_ methods let Java reach a managed subclass's override. The runtime finds each n_
 * method through the handler-getter name in the Register attribute on the matching accessor, and
 * its delegate is cached in a static field so it stays alive.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Qualtrics.Digital
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='RequestInterceptorProvider']"
	[global::Android.Runtime.Register ("com/qualtrics/digital/RequestInterceptorProvider", DoNotGenerateAcw=true)]
	public partial class RequestInterceptorProvider : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/qualtrics/digital/RequestInterceptorProvider", typeof (RequestInterceptorProvider));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType to decide between virtual and non-virtual dispatch in
		/// RequestHandler.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer controls who owns
		/// javaReference.
		/// </summary>
		protected RequestInterceptorProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='RequestInterceptorProvider']/constructor[@name='RequestInterceptorProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RequestInterceptorProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the peer is being attached to an existing Java
			// object, so nothing new is allocated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// GetType() lets a managed subclass allocate its own Java class, which is what
				// routes Java calls to its RequestHandler override back into managed code.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='RequestInterceptorProvider']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Qualtrics.Digital.RequestInterceptorProvider? Instance {
			[Register ("getInstance", "()Lcom/qualtrics/digital/RequestInterceptorProvider;", "")]
			get {
				const string __id = "getInstance.()Lcom/qualtrics/digital/RequestInterceptorProvider;";
				try {
					// Static call with no arguments; every read of Instance makes a fresh JNI call
					// instead of caching the result.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetObject reuses the managed peer already bound to the returned Java object,
					// so repeated reads of one Java instance give one wrapper; a Java null stays
					// null.
					return global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.RequestInterceptorProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Kept referenced here for as long as native code may call it.
		/// </summary>
		static Delegate cb_getRequestHandler;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the RequestHandler getter; the runtime calls it to
		/// register n_GetRequestHandler.
		/// </summary>
		static Delegate GetGetRequestHandlerHandler ()
		{
			if (cb_getRequestHandler == null)
				cb_getRequestHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestHandler);
			return cb_getRequestHandler;
		}

		/// <summary>
		/// Runs when Java calls getRequestHandler on an object backed by a managed subclass.
		/// </summary>
		static IntPtr n_GetRequestHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualtrics.Digital.RequestInterceptorProvider __this = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.RequestInterceptorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives the Java caller a new local reference to the handler's Java
			// object.
			return JNIEnv.ToLocalJniHandle (__this.RequestHandler);
		}
#pragma warning restore 0169

		static Delegate cb_setRequestHandler_Lcom_qualtrics_digital_IQualtricsRequestInterceptor_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the RequestHandler setter, so renaming it breaks
		/// native registration.
		/// </summary>
		static Delegate GetSetRequestHandler_Lcom_qualtrics_digital_IQualtricsRequestInterceptor_Handler ()
		{
			if (cb_setRequestHandler_Lcom_qualtrics_digital_IQualtricsRequestInterceptor_ == null)
				cb_setRequestHandler_Lcom_qualtrics_digital_IQualtricsRequestInterceptor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRequestHandler_Lcom_qualtrics_digital_IQualtricsRequestInterceptor_);
			return cb_setRequestHandler_Lcom_qualtrics_digital_IQualtricsRequestInterceptor_;
		}

		static void n_SetRequestHandler_Lcom_qualtrics_digital_IQualtricsRequestInterceptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestHandler)
		{
			global::Com.Qualtrics.Digital.RequestInterceptorProvider __this = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.RequestInterceptorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! only silences the nullable warning; a Java null passed to setRequestHandler
			// still arrives here as null.
			global::Com.Qualtrics.Digital.IQualtricsRequestInterceptor? requestHandler = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.IQualtricsRequestInterceptor> (native_requestHandler, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual setter, so a managed override receives the value.
			__this.RequestHandler = requestHandler;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='RequestInterceptorProvider']/method[@name='getRequestHandler' and count(parameter)=0]"
		public virtual unsafe global::Com.Qualtrics.Digital.IQualtricsRequestInterceptor? RequestHandler {
			[Register ("getRequestHandler", "()Lcom/qualtrics/digital/IQualtricsRequestInterceptor;", "GetGetRequestHandlerHandler")]
			get {
				const string __id = "getRequestHandler.()Lcom/qualtrics/digital/IQualtricsRequestInterceptor;";
				try {
					// Virtual invocation checks ThresholdType: on this exact type Java's
					// getRequestHandler is called virtually, but when a managed subclass calls the
					// base getter the Java method runs non-virtually on ThresholdClass, reaching
					// Java's implementation instead of bouncing back into the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject takes over the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.IQualtricsRequestInterceptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setRequestHandler", "(Lcom/qualtrics/digital/IQualtricsRequestInterceptor;)V", "GetSetRequestHandler_Lcom_qualtrics_digital_IQualtricsRequestInterceptor_Handler")]
			set {
				const string __id = "setRequestHandler.(Lcom/qualtrics/digital/IQualtricsRequestInterceptor;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null clears the handler, and it is sent as a Java null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the handler wrapper alive until Java has returned, so its reference is
					// not released mid-call.
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
