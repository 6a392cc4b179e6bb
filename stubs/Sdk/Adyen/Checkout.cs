// Stand-in for the Adyen checkout SDK (com.adyen.checkout.*) types that the card-payment binding (part 018) and the
// framework's card element (009) and payment view (014) name and no part binds. Written from those callers.
// No payment is ever taken here: the card component never reports a valid card, so the app stays unpaid.
using System;
using Android.Runtime;

namespace Com.Adyen.Checkout.Core.Model
{
    public abstract class ModelObject : Java.Lang.Object
    {
        protected ModelObject() { }
        protected ModelObject(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual void WriteToParcel(global::Android.OS.Parcel dest, [GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags) { }

        [Register("com/adyen/checkout/core/model/ModelObject$Serializer", DoNotGenerateAcw = true)]
        public interface ISerializer : IJavaObject, Java.Interop.IJavaPeerable
        {
            global::Org.Json.JSONObject Serialize(Java.Lang.Object modelObject);
            Java.Lang.Object Deserialize(global::Org.Json.JSONObject jsonObject);
        }
    }
}

namespace Com.Adyen.Checkout.Core.Api
{
    public sealed class Environment : Java.Lang.Object
    {
        Environment() { }
        public static Environment Test { get; } = new();
        public static Environment Live { get; } = new();
    }
}

namespace Com.Adyen.Checkout.Core.Log
{
    public sealed class Logger : Java.Lang.Object
    {
        /// <summary>
        /// The level is ignored in this stub, whereas the Adyen checkout logger sets its logcat
        /// level from it.
        /// </summary>
        public static void SetLogcatLevel(int level) { }
    }
}

namespace Com.Adyen.Checkout.Components
{
    [Register("com/adyen/checkout/components/ViewableComponent", "", "Com.Adyen.Checkout.Components.IViewableComponentInvoker")]
    public interface IViewableComponent : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Com.Adyen.Checkout.Components.Base
{
    /// <summary>A payment component: its state goes to the observers; with no Java behind it none is ever posted.</summary>
    public abstract class BasePaymentComponent : Java.Lang.Object, global::Com.Adyen.Checkout.Components.IViewableComponent
    {
        protected BasePaymentComponent(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// Nothing is registered in this stub, so the observer is never called, unlike Adyen, whose
        /// component passes its state changes to the observer for the owner's lifecycle.
        /// </summary>
        public virtual void Observe(global::AndroidX.Lifecycle.ILifecycleOwner lifecycleOwner, global::AndroidX.Lifecycle.IObserver observer) { }

    }
}

namespace Com.Adyen.Checkout.Components.UI.View
{
    public interface IComponentView : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Com.Adyen.Checkout.Components.Model.Paymentmethods
{
    [Register("com/adyen/checkout/components/model/paymentmethods/PaymentMethod", DoNotGenerateAcw = true)]
    public class PaymentMethod : global::Com.Adyen.Checkout.Core.Model.ModelObject
    {
        protected PaymentMethod(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/adyen/checkout/components/model/paymentmethods/StoredPaymentMethod", DoNotGenerateAcw = true)]
    public class StoredPaymentMethod : global::Com.Adyen.Checkout.Core.Model.ModelObject
    {
        protected StoredPaymentMethod(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Com.Adyen.Checkout.Card
{
    /// <summary>The card component's settings, made by its Builder; no Java component reads them here.</summary>
    [Register("com/adyen/checkout/card/CardConfiguration", DoNotGenerateAcw = true)]
    public class CardConfiguration : Java.Lang.Object
    {
        protected CardConfiguration(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        CardConfiguration() { }

        public class Builder : Java.Lang.Object
        {
            public Builder(global::Android.Content.Context context, string clientKey) { }
            /// <summary>
            /// In this stub the setters return the builder without keeping their value, and Build
            /// holds neither them nor the context and client key. Adyen's built configuration
            /// carries what the builder was given.
            /// </summary>
            public virtual Builder SetShowStorePaymentField(bool showStorePaymentField) => this;
            public virtual Builder SetEnvironment(global::Com.Adyen.Checkout.Core.Api.Environment environment) => this;
            public virtual Java.Lang.Object Build() => new CardConfiguration();
        }
    }

    [Register("com/adyen/checkout/card/NewCardDelegate", DoNotGenerateAcw = true)]
    public class NewCardDelegate : Java.Lang.Object
    {
        protected NewCardDelegate(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public NewCardDelegate(global::Com.Adyen.Checkout.Components.Model.Paymentmethods.PaymentMethod paymentMethod, CardConfiguration cardConfiguration,
            global::Com.Adyen.Checkout.Card.Repository.BinLookupRepository binLookupRepository,
            Java.Lang.Object publicKeyRepository, CardValidationMapper cardValidationMapper) { }
    }

    [Register("com/adyen/checkout/card/StoredCardDelegate", DoNotGenerateAcw = true)]
    public class StoredCardDelegate : Java.Lang.Object
    {
        protected StoredCardDelegate(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class CardValidationMapper : Java.Lang.Object
    {
        public CardValidationMapper() { }
    }

    /// <summary>The card entry view; attaching a component shows nothing since no Java UI runs.</summary>
    public class CardView : global::Android.Widget.LinearLayout, global::Com.Adyen.Checkout.Components.UI.View.IComponentView
    {
        public CardView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Attach does nothing in this stub, so the view stays empty, unlike Adyen's card view,
        /// which binds to the component and shows its input fields.
        /// </summary>
        public virtual void Attach(global::Com.Adyen.Checkout.Components.Base.BasePaymentComponent component, global::AndroidX.Lifecycle.ILifecycleOwner lifecycleOwner) { }
    }
}

namespace Com.Adyen.Checkout.Card.Data
{
    [Register("com/adyen/checkout/card/data/CardType", DoNotGenerateAcw = true)]
    public sealed class CardType : Java.Lang.Enum
    {
        CardType(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Com.Adyen.Checkout.Card.Repository
{
    public class BinLookupRepository : Java.Lang.Object
    {
        public BinLookupRepository() { }
    }
}

// Namespaces that the card binding names in using directives only.
namespace Com.Adyen.Checkout.Card.Exception { internal static class NamespaceAnchor { } }
namespace Com.Adyen.Checkout.Card.Model { internal static class NamespaceAnchor { } }
namespace Com.Adyen.Checkout.Components.Arrow { internal static class NamespaceAnchor { } }
