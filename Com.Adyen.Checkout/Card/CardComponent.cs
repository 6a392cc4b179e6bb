/*
 * Lets .NET code create and call a Java card payment component through JNI. Each public
 * constructor turns its three managed arguments into JNI handles, creates the Java object through
 * the shared `_members` table, binds the returned reference to this wrapper and then finishes
 * creation. The static `PROVIDER` getter calls a static Java getter and wraps what it returns. All
 * JNI lookups go through the single static `_members` table, which ties the Java class name to
 * this managed type.
 */
using System;
using Android.Runtime;
using AndroidX.Lifecycle;
using Com.Adyen.Checkout.Card;
using Com.Adyen.Checkout.Components;
using Com.Adyen.Checkout.Components.Base;
using Java.Interop;

namespace Com.Adyen.Checkout.Card {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponent']"
	[global::Android.Runtime.Register ("com/adyen/checkout/card/CardComponent", DoNotGenerateAcw=true)]
	public sealed partial class CardComponent : global::Com.Adyen.Checkout.Components.Base.BasePaymentComponent {
		/// <summary>
		/// The `new` modifier hides the base class's `class_ref`, so code in this class gets this
		/// Java class's handle rather than the base class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handing back this class's own `_members` makes inherited JNI helpers look up methods on
		/// this class instead of on the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Gives the JNI handle of this exact class, which pairs with `ThresholdType` below.
			// Both must describe the same class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper. `transfer` says
		/// whether this wrapper takes over the JNI reference it is given.
		/// </summary>
		internal CardComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This table is static, so every instance shares one lookup table. The string is the JNI
		/// name used to find the Java class, and every constructor signature and method signature
		/// below is resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/card/CardComponent", typeof (CardComponent));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponent']/constructor[@name='CardComponent' and count(parameter)=3 and parameter[1][@type='androidx.lifecycle.SavedStateHandle'] and parameter[2][@type='com.adyen.checkout.card.NewCardDelegate'] and parameter[3][@type='com.adyen.checkout.card.CardConfiguration']]"
		[global::Android.Runtime.Register (".ctor", "(Landroidx/lifecycle/SavedStateHandle;Lcom/adyen/checkout/card/NewCardDelegate;Lcom/adyen/checkout/card/CardConfiguration;)V", "")]
		public unsafe CardComponent (global::AndroidX.Lifecycle.SavedStateHandle savedStateHandle, global::Com.Adyen.Checkout.Card.NewCardDelegate cardDelegate, global::Com.Adyen.Checkout.Card.CardConfiguration cardConfiguration) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given `IntPtr.Zero`, so a non-zero handle here means a Java
			// object is already bound. In that case the constructor returns rather than creating a
			// second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Makes one stack slot for each Java constructor parameter, filled in the same
				// order as the signature string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null managed argument is passed as a null JNI reference (`IntPtr.Zero`)
				// instead of throwing here.
				__args [0] = new JniArgumentValue ((savedStateHandle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) savedStateHandle).Handle);
				__args [1] = new JniArgumentValue ((cardDelegate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardDelegate).Handle);
				__args [2] = new JniArgumentValue ((cardConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardConfiguration).Handle);
				// The signature string must match the one in the `Register` attribute above, or a
				// different Java constructor would be looked up.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/lifecycle/SavedStateHandle;Lcom/adyen/checkout/card/NewCardDelegate;Lcom/adyen/checkout/card/CardConfiguration;)V", ((object) this).GetType (), __args);
				// The new local reference becomes this wrapper's handle. This happens before
				// `FinishCreateInstance`, so the object is already attached to this wrapper when
				// creation completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/lifecycle/SavedStateHandle;Lcom/adyen/checkout/card/NewCardDelegate;Lcom/adyen/checkout/card/CardConfiguration;)V", this, __args);
			} finally {
				// Keeps the managed argument wrappers reachable until the JNI calls have used the
				// raw handles taken from them. It runs even if creation throws.
				global::System.GC.KeepAlive (savedStateHandle);
				global::System.GC.KeepAlive (cardDelegate);
				global::System.GC.KeepAlive (cardConfiguration);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponent']/constructor[@name='CardComponent' and count(parameter)=3 and parameter[1][@type='androidx.lifecycle.SavedStateHandle'] and parameter[2][@type='com.adyen.checkout.card.StoredCardDelegate'] and parameter[3][@type='com.adyen.checkout.card.CardConfiguration']]"
		[global::Android.Runtime.Register (".ctor", "(Landroidx/lifecycle/SavedStateHandle;Lcom/adyen/checkout/card/StoredCardDelegate;Lcom/adyen/checkout/card/CardConfiguration;)V", "")]
		public unsafe CardComponent (global::AndroidX.Lifecycle.SavedStateHandle savedStateHandle, global::Com.Adyen.Checkout.Card.StoredCardDelegate storedCardDelegate, global::Com.Adyen.Checkout.Card.CardConfiguration cardConfiguration) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Follows the same steps as the constructor above. Only the second argument's type and
			// the signature differ, and that difference selects the Java overload that takes a
			// stored-card delegate.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((savedStateHandle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) savedStateHandle).Handle);
				__args [1] = new JniArgumentValue ((storedCardDelegate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storedCardDelegate).Handle);
				__args [2] = new JniArgumentValue ((cardConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardConfiguration).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/lifecycle/SavedStateHandle;Lcom/adyen/checkout/card/StoredCardDelegate;Lcom/adyen/checkout/card/CardConfiguration;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/lifecycle/SavedStateHandle;Lcom/adyen/checkout/card/StoredCardDelegate;Lcom/adyen/checkout/card/CardConfiguration;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (savedStateHandle);
				global::System.GC.KeepAlive (storedCardDelegate);
				global::System.GC.KeepAlive (cardConfiguration);
			}
		}

		public static unsafe global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider PROVIDER {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponent']/method[@name='getPROVIDER' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPROVIDER", "()Lcom/adyen/checkout/components/StoredPaymentComponentProvider;", "")]
			get {
				try {
					// Calls the static Java getter by its name plus signature. No arguments are
					// passed, so the argument pointer is null.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getPROVIDER.()Lcom/adyen/checkout/components/StoredPaymentComponentProvider;", null);
					// `TransferLocalRef` passes the returned local reference to the wrapper. The
					// `!` only silences nullability warnings and does not check for null.
					return global::Java.Lang.Object.GetObject<global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

	}
}
