/*
 * Declares the .NET side of a Java interface for objects that build a payment component from a
 * payment method and a configuration, so that Java implementations can be called from C# and C#
 * implementations can be called from Java. Each of the two Get overloads maps to the Java method
 * "get" through the JNI signature in its Register attribute. The three-argument form takes one
 * owner, which Java requires to be both a saved-state registry owner and a view-model store owner.
 * The five-argument form takes those two owners separately, plus a Bundle of default arguments.
 * Both return Java.Lang.Object rather than a payment component type, so callers must cast the
 * result.
 */
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;
using AndroidX.Lifecycle;
using AndroidX.SavedState;
using Com.Adyen.Checkout.Components.Model.Paymentmethods;

namespace Com.Adyen.Checkout.Components
{
    /// <summary>
    /// Register ties the interface to its Java name, and its third argument names the invoker type
    /// that wraps Java objects implementing it. JavaTypeParameters records the Java generic bounds
    /// on the component and configuration types, which C# drops here, so those types appear as
    /// Java.Lang.Object.
    /// </summary>
    [Register("com/adyen/checkout/components/PaymentComponentProvider", "", "Com.Adyen.Checkout.Components.IPaymentComponentProviderInvoker")]
    [JavaTypeParameters(new string[] { "ComponentT extends com.adyen.checkout.components.PaymentComponent", "ConfigurationT extends com.adyen.checkout.components.base.Configuration" })]
    public interface IPaymentComponentProvider : IComponentProvider
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='PaymentComponentProvider']/method[@name='get' and count(parameter)=3 and parameter[1][@type='androidx.savedstate.SavedStateRegistryOwner'] and parameter[2][@type='com.adyen.checkout.components.model.paymentmethods.PaymentMethod'] and parameter[3][@type='com.adyen.checkout.components.base.Configuration']]"
        [Register("get", "(Landroidx/savedstate/SavedStateRegistryOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/components/base/Configuration;)Lcom/adyen/checkout/components/PaymentComponent;", "GetGet_Landroidx_savedstate_SavedStateRegistryOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Handler:Com.Adyen.Checkout.Components.IPaymentComponentProviderInvoker, Bellalin.Mobile.Components.Bindings.Adyen.Droid")]
        [JavaTypeParameters(new string[] { "T extends androidx.savedstate.SavedStateRegistryOwner & androidx.lifecycle.ViewModelStoreOwner" })]
        Java.Lang.Object? Get(Java.Lang.Object? owner, PaymentMethod? paymentMethod, Java.Lang.Object? configuration);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='PaymentComponentProvider']/method[@name='get' and count(parameter)=5 and parameter[1][@type='androidx.savedstate.SavedStateRegistryOwner'] and parameter[2][@type='androidx.lifecycle.ViewModelStoreOwner'] and parameter[3][@type='com.adyen.checkout.components.model.paymentmethods.PaymentMethod'] and parameter[4][@type='com.adyen.checkout.components.base.Configuration'] and parameter[5][@type='android.os.Bundle']]"
        [Register("get", "(Landroidx/savedstate/SavedStateRegistryOwner;Landroidx/lifecycle/ViewModelStoreOwner;Lcom/adyen/checkout/components/model/paymentmethods/PaymentMethod;Lcom/adyen/checkout/components/base/Configuration;Landroid/os/Bundle;)Lcom/adyen/checkout/components/PaymentComponent;", "GetGet_Landroidx_savedstate_SavedStateRegistryOwner_Landroidx_lifecycle_ViewModelStoreOwner_Lcom_adyen_checkout_components_model_paymentmethods_PaymentMethod_Lcom_adyen_checkout_components_base_Configuration_Landroid_os_Bundle_Handler:Com.Adyen.Checkout.Components.IPaymentComponentProviderInvoker, Bellalin.Mobile.Components.Bindings.Adyen.Droid")]
        Java.Lang.Object? Get(ISavedStateRegistryOwner? savedStateRegistryOwner, IViewModelStoreOwner? viewModelStoreOwner, PaymentMethod? paymentMethod, Java.Lang.Object? configuration, Bundle? defaultArgs);
    }
}
