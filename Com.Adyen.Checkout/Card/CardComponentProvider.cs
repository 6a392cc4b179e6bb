/*
 * Declares the CardComponentProvider binding and its provider interfaces. It implements
 * IPaymentComponentProvider's two Get methods explicitly: each casts the untyped configuration to
 * CardConfiguration, forwards to the matching typed overload in the partial class, and casts the
 * returned CardComponent back to Java.Lang.Object for the interface.
 */
using System;
using Android.Runtime;

namespace Com.Adyen.Checkout.Card
{
	[global::Android.Runtime.Register ("com/adyen/checkout/card/CardComponentProvider", DoNotGenerateAcw=true)]
	public sealed partial class CardComponentProvider : global::Java.Lang.Object, global::Com.Adyen.Checkout.Components.IStoredPaymentComponentProvider, global::Com.Adyen.Checkout.Components.IPaymentComponentProvider, global::Com.Adyen.Checkout.Components.IComponentProvider, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		#pragma warning disable CA1416
		global::Java.Lang.Object global::Com.Adyen.Checkout.Components.IPaymentComponentProvider.Get(global::AndroidX.SavedState.ISavedStateRegistryOwner savedStateRegistryOwner, global::AndroidX.Lifecycle.IViewModelStoreOwner viewModelStoreOwner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod paymentMethod, global::Java.Lang.Object configuration, global::Android.OS.Bundle? defaultArgs)
		{
			// JavaCast performs a checked Java-side cast, so a configuration that is not a Java
			// CardConfiguration fails here before the Java get is called.
			return Get(savedStateRegistryOwner, viewModelStoreOwner, paymentMethod, configuration.JavaCast<global::Com.Adyen.Checkout.Card.CardConfiguration>(), defaultArgs).JavaCast<global::Java.Lang.Object>();
		}
		#pragma warning restore CA1416
		#pragma warning disable CA1416

        [global::Java.Interop.JavaTypeParameters(new string[]{ "T extends androidx.savedstate.SavedStateRegistryOwner & androidx.lifecycle.ViewModelStoreOwner"})]
		global::Java.Lang.Object global::Com.Adyen.Checkout.Components.IPaymentComponentProvider.Get(global::Java.Lang.Object owner, global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod paymentMethod, global::Java.Lang.Object configuration)
		{
			// Casting owner to Java.Lang.Object makes overload resolution pick the three-argument
			// PaymentMethod form, where one owner fills both roles.
			return Get(owner.JavaCast<global::Java.Lang.Object>(), paymentMethod, configuration.JavaCast<global::Com.Adyen.Checkout.Card.CardConfiguration>()).JavaCast<global::Java.Lang.Object>();
		}
		#pragma warning restore CA1416
	}
}
