/*
 * Exposes a Java fragment class to managed code: a static factory that builds one from a
 * serialized creative definition and a pixel width, and a button-press listener interface wired in
 * both directions across JNI. When Java supplies a listener, the invoker wraps it so managed calls
 * reach the Java method through a cached class reference and method ID. When managed code supplies
 * the listener, the implementor is a Java object whose callback comes back through
 * n_OnCreativeButtonPressed and is raised as a C# event, with the callback's string in
 * CreativeButtonPressedEventArgs.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Qualtrics.Digital
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsPopOverFragment']"
	[global::Android.Runtime.Register ("com/qualtrics/digital/QualtricsPopOverFragment", DoNotGenerateAcw=true)]
	public partial class QualtricsPopOverFragment : global::Android.App.Fragment {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsPopOverFragment']/field[@name='CLOSE_DIALOG']"
		[Register ("CLOSE_DIALOG")]public const string CloseDialog = (string) "Close Dialog";
		/// <summary>
		/// One table for this Java class; the constructor and the factory resolve their JNI method
		/// IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/qualtrics/digital/QualtricsPopOverFragment", typeof (QualtricsPopOverFragment));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Protected so subclasses can also be bound to an existing Java object; transfer controls
		/// who owns javaReference.
		/// </summary>
		protected QualtricsPopOverFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsPopOverFragment']/constructor[@name='QualtricsPopOverFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe QualtricsPopOverFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the peer is being attached to an existing Java
			// object, so nothing new is allocated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// GetType() lets a managed subclass allocate its own Java class instead of this
				// base class; binding the handle before FinishCreateInstance lets Java callbacks
				// made during construction reach this peer.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsPopOverFragment']/method[@name='newInstance' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("newInstance", "(Ljava/lang/String;I)Lcom/qualtrics/digital/QualtricsPopOverFragment;", "")]
		public static unsafe global::Com.Qualtrics.Digital.QualtricsPopOverFragment? NewInstance (string? serializedCreativeDefinition, int widthPixels)
		{
			// The Java string is a local reference created before the try, so the finally can
			// release it whether the call returns or throws.
			IntPtr native_serializedCreativeDefinition = JNIEnv.NewString (serializedCreativeDefinition);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_serializedCreativeDefinition);
				// widthPixels crosses as a plain Java int, so no reference is created for it.
				__args [1] = new JniArgumentValue (widthPixels);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Ljava/lang/String;I)Lcom/qualtrics/digital/QualtricsPopOverFragment;", __args);
				// GetObject takes over the returned local reference and either reuses the managed
				// peer already bound to that Java object or creates a wrapper; a Java null gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.QualtricsPopOverFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Local references live in a limited per-frame table, so each factory call deletes
				// its own string reference instead of leaving it until the native frame returns.
				JNIEnv.DeleteLocalRef (native_serializedCreativeDefinition);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsPopOverFragment.OnCreativeButtonPressedListener']"
		[Register ("com/qualtrics/digital/QualtricsPopOverFragment$OnCreativeButtonPressedListener", DoNotGenerateAcw=true)]
		internal class IOnCreativeButtonPressedListenerInvoker : global::Java.Lang.Object, global::Com.Qualtrics.Digital.QualtricsPopOverFragment.IOnCreativeButtonPressedListener {

			/// <summary>
			/// Keyed on the Java interface name, so java_class_ref below is the interface, while
			/// the instance field class_ref is the concrete class of the wrapped object.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/qualtrics/digital/QualtricsPopOverFragment$OnCreativeButtonPressedListener", typeof (IOnCreativeButtonPressedListenerInvoker));

			/// <summary>
			/// Global reference to the wrapped object's runtime class, owned by this invoker and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer already registered for the handle when there is one,
			/// instead of always building a new invoker.
			/// </summary>
			public static new global::Com.Qualtrics.Digital.QualtricsPopOverFragment.IOnCreativeButtonPressedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.QualtricsPopOverFragment.IOnCreativeButtonPressedListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor takes the handle, so a Java object that does
				// not implement the interface is rejected with an InvalidCastException naming its
				// actual Java class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.qualtrics.digital.QualtricsPopOverFragment.OnCreativeButtonPressedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Zeroing after the delete means a second Dispose skips the release instead of
				// deleting the same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnCreativeButtonPressedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference; it is promoted to a global one so it
				// stays valid across later calls, and the local copy is dropped at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// The object's own class, not the interface, because the method ID below is looked
				// up against this class.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Holding the delegate in a static field keeps it from being collected while native
			/// code may still call it.
			/// </summary>
			static Delegate cb_onCreativeButtonPressed_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Its name appears in the Register attribute on
			/// IOnCreativeButtonPressedListener.OnCreativeButtonPressed, which is how the runtime
			/// finds it when registering the native method; renaming it breaks that lookup.
			/// </summary>
			static Delegate GetOnCreativeButtonPressed_Ljava_lang_String_Handler ()
			{
				// Built on the first request and reused for every later registration.
				if (cb_onCreativeButtonPressed_Ljava_lang_String_ == null)
					cb_onCreativeButtonPressed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreativeButtonPressed_Ljava_lang_String_);
				return cb_onCreativeButtonPressed_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point when Java calls onCreativeButtonPressed on an object backed by managed
			/// code, such as the implementor below.
			/// </summary>
			static void n_OnCreativeButtonPressed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer because the JNI caller still owns native__this and native_p0; the
				// lookup returns the existing managed peer for that Java object.
				global::Com.Qualtrics.Digital.QualtricsPopOverFragment.IOnCreativeButtonPressedListener __this = global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.QualtricsPopOverFragment.IOnCreativeButtonPressedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Dispatches through the interface, so the managed implementation's
				// OnCreativeButtonPressed runs.
				__this.OnCreativeButtonPressed (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached per invoker after the first call; the ID is looked up against class_ref,
			/// which this instance also holds.
			/// </summary>
			IntPtr id_onCreativeButtonPressed_Ljava_lang_String_;
			public unsafe void OnCreativeButtonPressed (string? p0)
			{
				if (id_onCreativeButtonPressed_Ljava_lang_String_ == IntPtr.Zero)
					id_onCreativeButtonPressed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onCreativeButtonPressed", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// CallVoidMethod dispatches virtually, so the Java object's own implementation
				// runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCreativeButtonPressed_Ljava_lang_String_, __args);
				// Releases the string's local reference once Java has returned.
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}
	}

	public partial class QualtricsPopOverFragment {

		public partial class CreativeButtonPressedEventArgs : global::System.EventArgs {

			string? p0;

			/// <summary>
			/// Carries the callback's string unchanged; null is allowed.
			/// </summary>
			public CreativeButtonPressedEventArgs (string? p0)
			{
				this.p0 = p0;
			}

			public string? P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/qualtrics/digital/QualtricsPopOverFragment_OnCreativeButtonPressedListenerImplementor")]
		internal sealed partial class IOnCreativeButtonPressedListenerImplementor : global::Java.Lang.Object, IOnCreativeButtonPressedListener {
			/// <summary>
			/// Passed as the sender of every raised event.
			/// </summary>
			object sender;

			/// <summary>
			/// Multicast handler invoked on each callback; null means no subscribers.
			/// </summary>
			public EventHandler<CreativeButtonPressedEventArgs>? Handler;

			/// <summary>
			/// The Java object of the registered class is created first and handed over as a local
			/// reference, then FinishCreateInstance runs its Java constructor with this peer
			/// already bound.
			/// </summary>
			public IOnCreativeButtonPressedListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/qualtrics/digital/QualtricsPopOverFragment_OnCreativeButtonPressedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public void OnCreativeButtonPressed (string? p0)
			{
				// Reading Handler into a local first means a handler removed on another thread
				// between the check and the call cannot cause a null invocation.
				var __h = Handler;
				// With no handlers the Java callback is ignored.
				if (__h != null)
					__h (sender, new CreativeButtonPressedEventArgs (p0));
			}

			/// <summary>
			/// True once every handler has been removed, that is, when Handler is null.
			/// </summary>
			internal static bool __IsEmpty (IOnCreativeButtonPressedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[global::Android.Runtime.Register ("com/qualtrics/digital/QualtricsPopOverFragment$OnCreativeButtonPressedListener", "", "Com.Qualtrics.Digital.QualtricsPopOverFragment/IOnCreativeButtonPressedListenerInvoker")]
		public partial interface IOnCreativeButtonPressedListener : IJavaObject, IJavaPeerable {
			/// <summary>
			/// The third Register argument names the static handler getter, its invoker type and
			/// the assembly; the runtime uses it to bind this Java method to
			/// n_OnCreativeButtonPressed for managed implementations, so those names must stay in
			/// sync with the invoker.
			/// </summary>
			[Register ("onCreativeButtonPressed", "(Ljava/lang/String;)V", "GetOnCreativeButtonPressed_Ljava_lang_String_Handler:Com.Qualtrics.Digital.QualtricsPopOverFragment/IOnCreativeButtonPressedListenerInvoker, Bellalin.Mobile.Components.Bindings.Qualtrics.Droid")]
			void OnCreativeButtonPressed (string? p0);
		}
	}
}
