/*
 * Lets .NET code build a Java card payment state object from payment data, two flags, a card type
 * and two strings. The public constructor turns the two strings into Java strings and packs six
 * JNI arguments in signature order. It then creates and binds the Java object through the shared
 * `_members` table, and frees the temporary string references afterward. The internal handle
 * constructor only wraps Java objects that already exist.
 */
using System;
using Android.Runtime;
using AndroidX.Lifecycle;
using Com.Adyen.Checkout.Card;
using Com.Adyen.Checkout.Card.Data;
using Com.Adyen.Checkout.Card.Exception;
using Com.Adyen.Checkout.Card.Model;
using Com.Adyen.Checkout.Components;
using Com.Adyen.Checkout.Components.Arrow;
using Com.Adyen.Checkout.Components.Base;
using Com.Adyen.Checkout.Components.Model.Payments;
using Com.Adyen.Checkout.Components.Model.Payments.Request;
using Java.Interop;
using Java.Util;
using Kotlin.Collections;

namespace Com.Adyen.Checkout.Card {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponentState']"
	[global::Android.Runtime.Register ("com/adyen/checkout/card/CardComponentState", DoNotGenerateAcw=true)]
	public sealed partial class CardComponentState : global::Com.Adyen.Checkout.Components.PaymentComponentState {
		/// <summary>
		/// The `new` modifier hides the base state class's `class_ref`, so this class's own Java
		/// class handle is returned.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's table makes inherited JNI helpers look up methods on this
			// class rather than on the base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object. `transfer` decides whether this wrapper owns the
		/// given reference.
		/// </summary>
		internal CardComponentState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This one static table serves every instance. The constructor signature below is looked
		/// up against this JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/adyen/checkout/card/CardComponentState", typeof (CardComponentState));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.adyen.checkout.card']/class[@name='CardComponentState']/constructor[@name='CardComponentState' and count(parameter)=6 and parameter[1][@type='com.adyen.checkout.components.model.payments.request.PaymentComponentData'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='com.adyen.checkout.card.data.CardType'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/adyen/checkout/components/model/payments/request/PaymentComponentData;ZZLcom/adyen/checkout/card/data/CardType;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe CardComponentState (global::Com.Adyen.Checkout.Components.Model.Payments.Request.PaymentComponentData paymentComponentData, bool isInputValid, bool isReady, global::Com.Adyen.Checkout.Card.Data.CardType cardType, string binValue, string lastFourDigits) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound, so no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// These Java strings are local references owned by this constructor. They are created
			// before the `try` block and are always deleted in the `finally` block.
			IntPtr native_binValue = JNIEnv.NewString (binValue);
			IntPtr native_lastFourDigits = JNIEnv.NewString (lastFourDigits);
			try {
				// Six slots, ordered as in the signature: data, two booleans, card type, then the
				// two strings.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((paymentComponentData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paymentComponentData).Handle);
				// The booleans are passed by value as JNI booleans, so they need no reference
				// handling or cleanup.
				__args [1] = new JniArgumentValue (isInputValid);
				__args [2] = new JniArgumentValue (isReady);
				// A null card type, like null payment data, is passed as a null JNI reference.
				__args [3] = new JniArgumentValue ((cardType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardType).Handle);
				__args [4] = new JniArgumentValue (native_binValue);
				__args [5] = new JniArgumentValue (native_lastFourDigits);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/adyen/checkout/components/model/payments/request/PaymentComponentData;ZZLcom/adyen/checkout/card/data/CardType;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// Binding the local reference before `FinishCreateInstance` means the object is
				// already attached to this wrapper when creation completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/adyen/checkout/components/model/payments/request/PaymentComponentData;ZZLcom/adyen/checkout/card/data/CardType;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting the local string references stops them from building up. This happens
				// even if creation throws, since the Java side no longer needs these particular
				// references.
				JNIEnv.DeleteLocalRef (native_binValue);
				JNIEnv.DeleteLocalRef (native_lastFourDigits);
				// Only the object arguments need `KeepAlive`, because the strings were passed as
				// separate JNI references created above.
				global::System.GC.KeepAlive (paymentComponentData);
				global::System.GC.KeepAlive (cardType);
			}
		}

	}
}
