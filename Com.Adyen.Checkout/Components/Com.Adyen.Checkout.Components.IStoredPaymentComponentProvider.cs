using Android.Runtime;

namespace Com.Adyen.Checkout.Components {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.adyen.checkout.components']/interface[@name='StoredPaymentComponentProvider']"
	// The provider of components for stored payment methods: a PaymentComponentProvider, whose get methods it inherits.
	[Register ("com/adyen/checkout/components/StoredPaymentComponentProvider", "", "Com.Adyen.Checkout.Components.IStoredPaymentComponentProviderInvoker")]
	public partial interface IStoredPaymentComponentProvider : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, IPaymentComponentProvider {
	}
}
