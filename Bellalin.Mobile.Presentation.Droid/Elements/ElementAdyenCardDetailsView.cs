/*
 * Hosts an Adyen card-entry component and a pay button. SetUp creates the pay action in a disabled
 * state. It then configures the card component from the view model's client key, environment flag
 * and payment-methods JSON, attaches the component to the card view and registers this view as the
 * observer of its state. OnChanged keeps serialized card data only while the state is valid and
 * enables the button only in that case. Pressing pay hands the stored result to the view model's
 * command. SetUp must run before any state arrives, because OnChanged writes to the action view
 * model that SetUp creates.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Lifecycle;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Com.Adyen.Checkout.Card;
using Com.Adyen.Checkout.Card.Repository;
using Com.Adyen.Checkout.Components.Base;
using Com.Adyen.Checkout.Components.Model;
using Com.Adyen.Checkout.Components.Model.Paymentmethods;
using Com.Adyen.Checkout.Components.Model.Payments.Request;
using Com.Adyen.Checkout.Components.Repository;
using Com.Adyen.Checkout.Components.UI.View;
using Com.Adyen.Checkout.Core.Api;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementAdyenCardDetailsView : ConstraintLayout, IObserver
    {
        private ElementAdyenCardDetailsViewModel _viewModel;
        /// <summary>
        /// Latest valid card data, or null while the entered card is invalid. OnChanged writes it
        /// and the pay command reads it.
        /// </summary>
        private ElementAdyenCardDetailsResult   _resultData;
        private ElementActionViewModel          _actionViewModel;

        private readonly ConstraintLayout _constraintLayout;
        private readonly CardView         _adyenCardView;
        private readonly ElementActionView _actionViewPay;

        public ElementAdyenCardDetailsView(Context context) : this(context, null)
        {
        }

        public ElementAdyenCardDetailsView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementAdyenCardDetailsView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0)
        {
        }

        public ElementAdyenCardDetailsView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, Resource.Layout.element_adyen_card_details_view, this);
            _constraintLayout = FindViewById<ConstraintLayout>(Resource.Id.ContainerConstraintLayout);
            _adyenCardView    = FindViewById<CardView>(Resource.Id.AdyenCardView);
            _actionViewPay    = FindViewById<ElementActionView>(Resource.Id.ActionViewPay);
        }

        public void SetUp(ElementAdyenCardDetailsViewModel viewModel)
        {
            _viewModel       = viewModel;
            // The button starts disabled, so nothing can be paid before the component reports a
            // valid state.
            _actionViewModel = new ElementActionViewModel(new AsyncCommand<string>(PayButtonCommandAction),
                CallToActionStyleType.Primary, _viewModel.PayButtonLabel, null,
                ElementTextStyle.Title, null)
            {
                Enabled = false
            };

            _actionViewPay.SetUp(_actionViewModel);

            // The store-payment option is hidden. The environment is Live or Test depending on the
            // view model flag.
            var cardConfig = new CardConfiguration.Builder(Context, viewModel.ClientKey)
                .SetShowStorePaymentField(false)
                .SetEnvironment(_viewModel.UseLiveEnvironment ? Environment.Live : Environment.Test)
                .Build() as CardConfiguration;

            // Parses the provider JSON string; malformed JSON makes the JSONObject constructor
            // throw.
            var response = PaymentMethodsApiResponse.Serializer.Deserialize(new Org.Json.JSONObject(viewModel.PaymentServiceProviderData)) as PaymentMethodsApiResponse;
            
            // The view's context must be an Activity that is also a lifecycle owner; otherwise
            // these casts give null, and null is passed to Attach and Observe.
            var context = this.Context as Activity;
            var lifecycleOwner = context as ILifecycleOwner;

            var savedStateHandle = new SavedStateHandle();
            // Only the first payment method in the response is used; an empty list makes this
            // index throw.
            var paymentMethod    = response.PaymentMethods[0];
            var cardDelegate     = new NewCardDelegate(paymentMethod, cardConfig, new BinLookupRepository(), new PublicKeyRepository(), new CardValidationMapper());

            var cardPaymentMethodComponent = new CardComponent(savedStateHandle, cardDelegate, cardConfig);

            // Binds the component's input UI to the card view, scoped to the owner's lifecycle.
            _adyenCardView.Attach(cardPaymentMethodComponent, lifecycleOwner);

            // Registers this view as the IObserver, so every state the component emits arrives in
            // OnChanged.
            cardPaymentMethodComponent.Observe(lifecycleOwner, this);
        }

        public void SetMargins(ElementMargins margins)
        {
            // If the container's layout params carry no margins, the call leaves the layout
            // unchanged.
            if (_constraintLayout.LayoutParameters is not ViewGroup.MarginLayoutParams layoutParams)
            {
                return;
            }

            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();

            _constraintLayout.LayoutParameters = layoutParams;
        }

        public void OnChanged(Java.Lang.Object state)
        {
            // Any state that is not a valid CardComponentState clears the result, so a card that
            // was valid and becomes invalid disables pay again.
            if (state is CardComponentState cardComponentState && cardComponentState.IsValid)
            {
                // The card data is turned into JSON by Adyen's serializer and stored as a string.
                var dataSerialized = PaymentComponentData.Serializer.Serialize(cardComponentState.Data);

                _resultData = new ElementAdyenCardDetailsResult(true, dataSerialized.ToString());
            }
            else
            {
                _resultData = null;
            }

            // The button's enabled flag follows _resultData exactly: on when a result is stored,
            // off when it is null.
            _actionViewModel.Enabled = _resultData != null;
        }

        /// <summary>
        /// The string argument is ignored; it exists only because the command type is
        /// AsyncCommand&lt;string&gt;.
        /// </summary>
        private async Task PayButtonCommandAction(string _)
        {
            // A null result counts as invalid, so a press without valid data does nothing.
            if (_resultData?.IsValid ?? false)
            {
                await _viewModel.HandleCardDetailsResultCommand.ExecuteAsync(_resultData);
            }
        }
    }
}
