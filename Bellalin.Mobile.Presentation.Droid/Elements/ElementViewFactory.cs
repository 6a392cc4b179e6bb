/*
 * Maps each element view model's runtime type to a function that builds the matching Android view,
 * and to a second function that refreshes an existing view from a new view model. CreateView looks
 * up the exact runtime type in CreationFunctions, passes in the margin flag fixed by the
 * constructor, and throws for a type with no entry. UpdateView does the same lookup in
 * UpdateFunctions but does nothing when no entry exists. Each creator builds its view with the
 * Android context, casts the view model, calls SetUp and then, when margins are enabled, applies
 * margins. Both tables are filled once in the constructor and stay reachable to subclasses as
 * protected fields.
 */
using Android.Content;
using Android.Views;
using Java.Lang;
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Droid.Elements.Notification;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.List;
using Bellalin.Mobile.Presentation.Elements.Notification;
using Exception = System.Exception;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    /// <summary>
    /// The attribute makes the compiler warn at every use of this class and points callers to
    /// another factory; it has no effect on how views are built at run time.
    /// </summary>
    [Obsolete("Use ElementDetailsViewFactory where possible")]
    public class ElementViewFactory : IDroidElementViewFactory
    {
        /// <summary>
        /// Keyed by the exact runtime type of the view model. A subclass of a mapped view model
        /// type finds no entry unless it is added itself. The bool argument each function receives
        /// is the margin flag from _requiresMarginSupport, not a per-element choice. The dictionary
        /// is readonly only as a reference, so subclasses can still add or replace entries after
        /// construction.
        /// </summary>
        protected readonly IDictionary<Type, Func<ElementViewModelWithPositionContext, Context, bool, View>>
            CreationFunctions;

        public Action<int> ElementExpandableExpandedAction { get; set; }

        /// <summary>
        /// Holds entries for only ten of the types that CreationFunctions can build. A view built
        /// for any other type cannot be refreshed through UpdateView and has to be created again to
        /// show new data.
        /// </summary>
        protected readonly IDictionary<Type, Action<ElementViewModel, Context, View>> UpdateFunctions;

        /// <summary>
        /// Passed unchanged to every creation function as setMargins. When false, none of the
        /// creators calls SetMargins, so the views keep whatever layout parameters SetUp or the
        /// parent gives them.
        /// </summary>
        private readonly bool _requiresMarginSupport;

        /// <summary>
        /// Margins are applied by default; passing false suits hosts that handle spacing between
        /// elements themselves.
        /// </summary>
        public ElementViewFactory(bool requiresMarginSupport = true)
        {
            // A collection initializer calls Add for each pair, so listing the same view model
            // type twice would throw ArgumentException when the factory is constructed. Each
            // creator is a static method group, so the table holds no reference to this instance.
            CreationFunctions = new Dictionary<Type, Func<ElementViewModelWithPositionContext, Context, bool, View>>
            {
                { typeof(ElementActionViewModel), CreateAction },
                { typeof(ElementAdyenCardDetailsViewModel), CreateAdyenCardPayment },
                { typeof(ElementCheckBoxViewModel), CreateCheckBox },
                { typeof(ElementConfirmableTextViewModel), CreateConfirmableText },
                { typeof(ElementDataLookupViewModel), CreateDataLookup },
                { typeof(ElementDateInputViewModel), CreateDateInput },
                { typeof(ElementDeviceViewModel), CreateDevice },
                { typeof(ElementDividerViewModel), CreateDivider },
                { typeof(ElementHorizontalBarViewModel), CreateHorizontalBar },
                { typeof(ElementImageViewModel), CreateImage },
                { typeof(ElementImageTextViewModel), CreateImageText },
                { typeof(ElementInteractiveTextInputViewModel), CreateInteractiveTextInput },
                { typeof(ElementLargeActionSelectorViewModel), CreateLargeActionSelector },
                { typeof(ElementLargeActionViewModel), CreateLargeAction },
                { typeof(ElementLargeActionWithImageViewModel), CreateLargeActionWithImageAction },
                { typeof(ElementLinksViewModel), CreateLinks },
                { typeof(ElementLinkWithIconViewModel), CreateLinkWithIcon },
                { typeof(ElementOpenHoursViewModel), CreateOpenHours },
                { typeof(ElementPickerViewModel), CreatePicker },
                { typeof(ElementPickerWithTextAndIconViewModel), CreatePickerWithTextAndIcon },
                { typeof(ElementPreferenceActionViewModel), CreatePreferenceActionView },
                { typeof(ElementPrioritizedTitleValueViewModel), CreatePrioritizedTitleValue },
                { typeof(ElementProductHeaderViewModel), CreateProductHeader },
                { typeof(ElementProductPremiumViewModel), CreateProductPremium },
                { typeof(ElementStepCounterViewModel), CreateStepCounter },
                { typeof(ElementSwitchInputViewModel), CreateSwitchInput },
                { typeof(ElementTelephoneInputViewModel), CreateTelephoneInput },
                { typeof(ElementTextViewModel), CreateText },
                { typeof(ElementTextInputViewModel), CreateTextInput },
                { typeof(ElementTitleValueWithActionViewModel), CreateTitleValueWithAction },
                { typeof(ElementValidatedTextInputViewModel), CreateValidatedTextInput },
                { typeof(ElementHorizontalActionBarViewModel), CreateHorizontalActionBar },
                { typeof(ElementContextualStatusLabelViewModel), CreateContextualStatusLabelView },
                { typeof(ElementNotificationPanelViewModel), CreateNotificationPanel },
                { typeof(ElementStepOverviewViewModel), CreateStepOverview }
            };

            // Each update function reruns SetUp on the view that already exists. None of them
            // touches margins or padding, so a changed ElementMargins value is not applied on
            // update.
            UpdateFunctions = new Dictionary<Type, Action<ElementViewModel, Context, View>>
            {
                { typeof(ElementTextViewModel), UpdateText },
                { typeof(ElementTextInputViewModel), UpdateTextInput },
                { typeof(ElementDateInputViewModel), UpdateDateInput },
                { typeof(ElementConfirmableTextViewModel), UpdateConfirmableTextInput },
                { typeof(ElementActionViewModel), UpdateAction },
                { typeof(ElementLargeActionViewModel), UpdateElementLargeAction },
                { typeof(ElementLargeActionWithImageViewModel), UpdateElementLargeActionWithImageViewModel },
                { typeof(ElementValidatedTextInputViewModel), UpdateValidatedTextInput },
                { typeof(ElementLinksViewModel), UpdateLink },
                { typeof(ElementSwitchInputViewModel), UpdateSwitchInput }
            };

            // Read only by CreateView, so changing spacing means building a new factory.
            _requiresMarginSupport = requiresMarginSupport;
        }

        // View creation
        public View CreateView(ElementViewModelWithPositionContext vmContext, Context context)
        {
            // The lookup uses GetType, so a null CurrentViewModel throws NullReferenceException
            // here before any table lookup happens.
            if (CreationFunctions.TryGetValue(vmContext.CurrentViewModel.GetType(), out var creationFunction))
            {
                // The creation function receives the whole position context, not only the view
                // model, so the creators can fall back to margins that depend on where the element
                // sits.
                return creationFunction(vmContext, context, _requiresMarginSupport);
            }

            // Reached for any view model type with no entry, including a subclass of a mapped
            // type. The message does not name the type, so the failing type has to be read from
            // the caller's state.
            throw new ArgumentException("Unsupported ElementViewModel type");
        }

        public void UpdateView(ElementViewModel elementViewModel, Context context, View view)
        {
            // Unlike CreateView, a type with no entry is silently ignored, so the caller gets no
            // signal that the view was left unchanged.
            if (UpdateFunctions.TryGetValue(elementViewModel.GetType(), out var updateFunction))
            {
                updateFunction(elementViewModel, context, view);
            }
        }

        /// <summary>
        /// Builds an action view. Its margins come from the view model's own ElementMargins when
        /// that value is set, and from vmContext.GetMargins() only when it is null.
        /// </summary>
        private static View CreateAction(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            // Every creator builds a new view on each call; none of them reuses or caches a view.
            var actionView = new ElementActionView(context);
            var viewModel = (ElementActionViewModel)vmContext.CurrentViewModel;

            actionView.SetUp(viewModel);

            // The small padding is applied only for the LinkMedium style and whatever the margin
            // flag says, so link-style actions get extra inner padding even when margins are
            // turned off.
            if (viewModel.StyleType == CallToActionStyleType.LinkMedium)
            {
                actionView.SetPadding(Resource.Dimension.PaddingSmall);
            }

            if (setMargins)
            {
                // With ElementMargins set, the position-based margins are ignored completely; with
                // it null, the result depends on where the element sits in its list.
                actionView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return actionView;
        }

        /// <summary>
        /// Builds the card-details input view from its view model.
        /// </summary>
        private static View CreateAdyenCardPayment(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var adyenInputView = new ElementAdyenCardDetailsView(context);
            var viewModel = (ElementAdyenCardDetailsViewModel)vmContext.CurrentViewModel;

            // No margins are applied here, whatever the setMargins flag says, so the factory's
            // margin setting has no effect on this view.
            adyenInputView.SetUp(viewModel);

            return adyenInputView;
        }

        /// <summary>
        /// Builds a check box view; it follows the usual order of SetUp first and margins second.
        /// </summary>
        private static View CreateCheckBox(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var checkBoxView = new ElementCheckBoxView(context);
            var viewModel = (ElementCheckBoxViewModel)vmContext.CurrentViewModel;

            checkBoxView.SetUp(viewModel);

            if (setMargins)
            {
                checkBoxView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return checkBoxView;
        }

        private static View CreateConfirmableText(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            // This view's SetUp takes the Android context as well as the view model, and
            // UpdateConfirmableTextInput calls it the same way.
            var confirmableText = new ElementConfirmableTextView(context);
            var viewModel = (ElementConfirmableTextViewModel)vmContext.CurrentViewModel;
            confirmableText.SetUp(context, viewModel);

            if (setMargins)
            {
                confirmableText.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return confirmableText;
        }

        /// <summary>
        /// Builds a data lookup view. It differs from most creators in its margins.
        /// </summary>
        private static View CreateDataLookup(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var dataLookupView = new ElementDataLookupView(context);
            var viewModel = (ElementDataLookupViewModel)vmContext.CurrentViewModel;
            dataLookupView.SetUp(viewModel);

            if (setMargins)
            {
                // Only position-based margins are used here; the view model's ElementMargins is
                // not read, so setting it has no effect on this view.
                dataLookupView.SetMargins(vmContext.GetMargins());
            }

            return dataLookupView;
        }

        /// <summary>
        /// Builds a date input view; an existing one can later be refreshed through
        /// UpdateDateInput.
        /// </summary>
        private static View CreateDateInput(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var dateInputView = new ElementDateInputView(context);
            var viewModel = (ElementDateInputViewModel)vmContext.CurrentViewModel;

            dateInputView.SetUp(viewModel);

            if (setMargins)
            {
                // Like the data lookup view, this ignores ElementMargins and always uses
                // vmContext.GetMargins().
                dateInputView.SetMargins(vmContext.GetMargins());
            }

            return dateInputView;
        }

        /// <summary>
        /// Builds a device view, preferring the view model's margins over the positional ones.
        /// </summary>
        private static View CreateDevice(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var deviceView = new ElementDevice(context);
            var viewModel = (ElementDeviceViewModel)vmContext.CurrentViewModel;

            deviceView.SetUp(viewModel);

            if (setMargins)
            {
                deviceView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return deviceView;
        }

        /// <summary>
        /// Builds a divider without casting the view model or calling SetUp, so nothing in the view
        /// model changes what the divider looks like.
        /// </summary>
        private static View CreateDivider(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var dividerView = new ElementDividerView(context);

            if (setMargins)
            {
                // Position-based margins are the only thing that varies between dividers built by
                // this factory.
                dividerView.SetMargins(vmContext.GetMargins());
            }

            return dividerView;
        }

        /// <summary>
        /// Builds a horizontal bar view with the usual margin rule of ElementMargins first and
        /// position second.
        /// </summary>
        private static View CreateHorizontalBar(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var horizontalBarView = new ElementHorizontalBarView(context);
            var viewModel = (ElementHorizontalBarViewModel)vmContext.CurrentViewModel;
            horizontalBarView.SetUp(viewModel);

            if (setMargins)
            {
                horizontalBarView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return horizontalBarView;
        }

        /// <summary>
        /// Builds an image view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateImage(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var imageView = new ElementImageView(context);
            var viewModel = (ElementImageViewModel)vmContext.CurrentViewModel;

            imageView.SetUp(viewModel);

            if (setMargins)
            {
                imageView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return imageView;
        }

        /// <summary>
        /// Builds an image-with-text view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateImageText(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var imageTextView = new ElementImageTextView(context);
            var viewModel = (ElementImageTextViewModel)vmContext.CurrentViewModel;

            imageTextView.SetUp(viewModel);

            if (setMargins)
            {
                imageTextView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return imageTextView;
        }

        /// <summary>
        /// Builds an interactive text input view; there is no update entry for this type, so
        /// changing its data needs a new view.
        /// </summary>
        private static View CreateInteractiveTextInput(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var inputTextView = new ElementInteractiveTextInputView(context);
            var viewModel = (ElementInteractiveTextInputViewModel)vmContext.CurrentViewModel;

            inputTextView.SetUp(viewModel);

            if (setMargins)
            {
                inputTextView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return inputTextView;
        }

        /// <summary>
        /// Builds a large action selector view; its type has no entry in UpdateFunctions.
        /// </summary>
        private static View CreateLargeActionSelector(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var largeActionSelectorView = new ElementLargeActionSelectorView(context);
            var viewModel = (ElementLargeActionSelectorViewModel)vmContext.CurrentViewModel;

            largeActionSelectorView.SetUp(viewModel);

            if (setMargins)
            {
                largeActionSelectorView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return largeActionSelectorView;
        }

        /// <summary>
        /// Builds a large action view; UpdateElementLargeAction can later rerun SetUp on the same
        /// instance.
        /// </summary>
        private static View CreateLargeAction(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var largeActionView = new ElementLargeActionView(context);
            var viewModel = (ElementLargeActionViewModel)vmContext.CurrentViewModel;

            largeActionView.SetUp(viewModel);

            if (setMargins)
            {
                largeActionView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return largeActionView;
        }

        /// <summary>
        /// Builds a large action view with an image; UpdateElementLargeActionWithImageViewModel
        /// refreshes it.
        /// </summary>
        private static View CreateLargeActionWithImageAction(ElementViewModelWithPositionContext vmContext,
            Context context, bool setMargins)
        {
            var largeActionView = new ElementLargeActionWithImageView(context);
            var viewModel = (ElementLargeActionWithImageViewModel)vmContext.CurrentViewModel;

            largeActionView.SetUp(viewModel);

            if (setMargins)
            {
                largeActionView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return largeActionView;
        }

        /// <summary>
        /// Builds a links view; UpdateLink refreshes it later.
        /// </summary>
        private static View CreateLinks(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var linksView = new ElementLinksView(context);
            var viewModel = (ElementLinksViewModel)vmContext.CurrentViewModel;

            linksView.SetUp(viewModel);

            if (setMargins)
            {
                linksView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return linksView;
        }

        /// <summary>
        /// Builds a link-with-icon view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateLinkWithIcon(ElementViewModelWithPositionContext vmContext,
            Context context, bool setMargins)
        {
            var linkWithIconView = new ElementLinkWithIconView(context);
            var viewModel = (ElementLinkWithIconViewModel)vmContext.CurrentViewModel;

            linkWithIconView.SetUp(viewModel);

            if (setMargins)
            {
                linkWithIconView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return linkWithIconView;
        }

        /// <summary>
        /// Builds an opening hours view. Its SetUp also takes the context, and its margins come
        /// only from position.
        /// </summary>
        private static View CreateOpenHours(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var openHoursView = new ElementOpenHoursView(context);
            var viewModel = (ElementOpenHoursViewModel)vmContext.CurrentViewModel;
            openHoursView.SetUp(context, viewModel);

            if (setMargins)
            {
                // ElementMargins is not consulted for this view.
                openHoursView.SetMargins(vmContext.GetMargins());
            }

            return openHoursView;
        }

        /// <summary>
        /// Picks one of two view classes from the picker's input style, so one view model type can
        /// produce different views.
        /// </summary>
        private static View CreatePicker(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var viewModel = (ElementPickerViewModel)vmContext.CurrentViewModel;

            // Only the ButtonList style gets the horizontal button picker; every other style falls
            // through to the standard picker view below.
            if (viewModel.ElementListInputStyle == ElementListInputStyle.ButtonList)
            {
                var horizontalButtonPickerView = new ElementHorizontalButtonPickerView(context);
                // The button picker's SetUp takes the context, while the standard picker's SetUp
                // below does not.
                horizontalButtonPickerView.SetUp(context, viewModel);

                if (setMargins)
                {
                    // Both picker branches use only position-based margins and ignore
                    // ElementMargins.
                    horizontalButtonPickerView.SetMargins(vmContext.GetMargins());
                }

                return horizontalButtonPickerView;
            }

            // Default branch for every input style other than ButtonList.
            var pickerView = new ElementPickerView(context);

            pickerView.SetUp(viewModel);

            if (setMargins)
            {
                pickerView.SetMargins(vmContext.GetMargins());
            }

            return pickerView;
        }

        /// <summary>
        /// Builds a picker with text and icon. Unlike the plain picker, it honours the view model's
        /// own ElementMargins.
        /// </summary>
        private static View CreatePickerWithTextAndIcon(ElementViewModelWithPositionContext vmContext,
            Context context, bool setMargins)
        {
            var pickerView = new ElementPickerWithTextAndIconView(context);
            var viewModel = (ElementPickerWithTextAndIconViewModel)vmContext.CurrentViewModel;

            pickerView.SetUp(viewModel);

            if (setMargins)
            {
                pickerView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return pickerView;
        }

        /// <summary>
        /// Builds a preference action view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreatePreferenceActionView(ElementViewModelWithPositionContext vmContext,
            Context context, bool setMargins)
        {
            var preferenceActionView = new ElementPreferenceActionView(context);
            var viewModel = (ElementPreferenceActionViewModel)vmContext.CurrentViewModel;

            preferenceActionView.SetUp(viewModel);

            if (setMargins)
            {
                preferenceActionView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return preferenceActionView;
        }

        /// <summary>
        /// Builds a prioritized title/value view, preferring ElementMargins over positional
        /// margins.
        /// </summary>
        private static View CreatePrioritizedTitleValue(ElementViewModelWithPositionContext vmContext,
            Context context, bool setMargins)
        {
            var prioritizedTitleValueView = new ElementPrioritizedTitleValueView(context);
            var viewModel = (ElementPrioritizedTitleValueViewModel)vmContext.CurrentViewModel;

            prioritizedTitleValueView.SetUp(viewModel);

            if (setMargins)
            {
                prioritizedTitleValueView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return prioritizedTitleValueView;
        }

        /// <summary>
        /// Builds a product header view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateProductHeader(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var productHeaderView = new ElementProductHeaderView(context);
            var viewModel = (ElementProductHeaderViewModel)vmContext.CurrentViewModel;

            productHeaderView.SetUp(viewModel);

            if (setMargins)
            {
                productHeaderView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return productHeaderView;
        }

        /// <summary>
        /// Builds a product premium view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateProductPremium(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var productPremiumView = new ElementProductPremiumView(context);
            var viewModel = (ElementProductPremiumViewModel)vmContext.CurrentViewModel;

            productPremiumView.SetUp(viewModel);

            if (setMargins)
            {
                productPremiumView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return productPremiumView;
        }

        /// <summary>
        /// Builds a step counter view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateStepCounter(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var stepCounterView = new ElementStepCounterView(context);
            var viewModel = (ElementStepCounterViewModel)vmContext.CurrentViewModel;

            stepCounterView.SetUp(viewModel);

            if (setMargins)
            {
                stepCounterView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return stepCounterView;
        }

        /// <summary>
        /// Builds a switch input view; UpdateSwitchInput can refresh it later.
        /// </summary>
        private static View CreateSwitchInput(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var inputSwitchView = new ElementSwitchInputView(context);
            var viewModel = (ElementSwitchInputViewModel)vmContext.CurrentViewModel;
            inputSwitchView.SetUp(viewModel);
            
            if (setMargins)
            {
                // Only positional margins are used here; ElementMargins is not read for switches.
                inputSwitchView.SetMargins(vmContext.GetMargins());
            }

            return inputSwitchView;
        }

        /// <summary>
        /// Builds a telephone input view; it has no update entry, so it is rebuilt rather than
        /// refreshed.
        /// </summary>
        private static View CreateTelephoneInput(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var telephoneInputView = new ElementTelephoneInputView(context);
            var viewModel = (ElementTelephoneInputViewModel)vmContext.CurrentViewModel;
            telephoneInputView.SetUp(viewModel);

            if (setMargins)
            {
                telephoneInputView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return telephoneInputView;
        }

        /// <summary>
        /// Builds a text view. SetUp receives the context, and UpdateText repeats the same call
        /// with a new view model.
        /// </summary>
        private static View CreateText(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var textView = new ElementTextView(context);
            var viewModel = (ElementTextViewModel)vmContext.CurrentViewModel;

            textView.SetUp(context, viewModel);

            if (setMargins)
            {
                textView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return textView;
        }

        /// <summary>
        /// Builds a plain text input view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateTextInput(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var inputTextView = new ElementTextInputView(context);
            var viewModel = (ElementTextInputViewModel)vmContext.CurrentViewModel;
            inputTextView.SetUp(viewModel);

            if (setMargins)
            {
                inputTextView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return inputTextView;
        }

        /// <summary>
        /// Builds a title/value view with an action. Its margins come only from position, and
        /// ElementMargins is ignored.
        /// </summary>
        private static View CreateTitleValueWithAction(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var titleValueWithActionView = new ElementTitleValueWithActionView(context);
            var viewModel = (ElementTitleValueWithActionViewModel)vmContext.CurrentViewModel;

            titleValueWithActionView.SetUp(viewModel);

            if (setMargins)
            {
                titleValueWithActionView.SetMargins(vmContext.GetMargins());
            }

            return titleValueWithActionView;
        }

        /// <summary>
        /// Builds a validated text input view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateValidatedTextInput(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var inputValidatedTextView = new ElementValidatedTextInputView(context);
            var viewModel = (ElementValidatedTextInputViewModel)vmContext.CurrentViewModel;
            inputValidatedTextView.SetUp(viewModel);

            if (setMargins)
            {
                inputValidatedTextView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return inputValidatedTextView;
        }

        /// <summary>
        /// Builds a horizontal action bar. No margins are applied whatever the flag says, so this
        /// view's spacing is not controlled by the factory.
        /// </summary>
        private static View CreateHorizontalActionBar(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var horizontalActionBarView = new ElementHorizontalActionBarView(context);
            var viewModel = (ElementHorizontalActionBarViewModel)vmContext.CurrentViewModel;

            horizontalActionBarView.SetUp(viewModel);

            return horizontalActionBarView;
        }

        /// <summary>
        /// Builds a contextual status label, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateContextualStatusLabelView(ElementViewModelWithPositionContext vmContext,
            Context context, bool setMargins)
        {
            var contextualStatusLabelView = new ElementContextualStatusLabelView(context);
            var viewModel = (ElementContextualStatusLabelViewModel)vmContext.CurrentViewModel;

            contextualStatusLabelView.SetUp(viewModel);

            if (setMargins)
            {
                contextualStatusLabelView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return contextualStatusLabelView;
        }

        /// <summary>
        /// Builds a notification panel, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateNotificationPanel(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var notificationPanelView = new ElementNotificationPanelView(context);
            var viewModel = (ElementNotificationPanelViewModel)vmContext.CurrentViewModel;

            notificationPanelView.SetUp(viewModel);

            if (setMargins)
            {
                notificationPanelView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return notificationPanelView;
        }

        /// <summary>
        /// Builds a step overview view, preferring ElementMargins over positional margins.
        /// </summary>
        private static View CreateStepOverview(ElementViewModelWithPositionContext vmContext, Context context,
            bool setMargins)
        {
            var stepOverviewView = new ElementStepOverviewView(context);
            var viewModel = (ElementStepOverviewViewModel)vmContext.CurrentViewModel;

            stepOverviewView.SetUp(viewModel);
            
            if (setMargins)
            {
                stepOverviewView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }
            
            return stepOverviewView;
        }

        // View updates

        private static void UpdateText(ElementViewModel elementViewModel, Context context, View view)
        {
            // The view is checked with "as", so a view of another class gives null and the update
            // is skipped. The view model cast cannot fail here, because UpdateView looked this
            // function up by the view model's exact type.
            var v = view as ElementTextView;
            var vm = (ElementTextViewModel)elementViewModel;
            // Rerunning SetUp on the existing instance keeps the view object in place; it passes
            // the context just as CreateText does.
            v?.SetUp(context, vm);
        }

        /// <summary>
        /// Refreshes a links view in place, doing nothing when the view passed in is of another
        /// class.
        /// </summary>
        private static void UpdateLink(ElementViewModel elementViewModel, Context context, View view)
        {
            var v = view as ElementLinksView;
            var vm = (ElementLinksViewModel)elementViewModel;
            v?.SetUp(vm);
        }

        /// <summary>
        /// Refreshes a text input view in place; a view of another class is left untouched.
        /// </summary>
        private static void UpdateTextInput(ElementViewModel elementViewModel, Context context, View view)
        {
            var v = view as ElementTextInputView;
            var vm = (ElementTextInputViewModel)elementViewModel;
            v?.SetUp(vm);
        }

        /// <summary>
        /// Refreshes a date input view in place; a view of another class is left untouched.
        /// </summary>
        private static void UpdateDateInput(ElementViewModel elementViewModel, Context context, View view)
        {
            var v = view as ElementDateInputView;
            var vm = (ElementDateInputViewModel)elementViewModel;
            v?.SetUp(vm);
        }

        /// <summary>
        /// Both the view and the view model are pattern-checked, so a mismatch on either side skips
        /// the update instead of throwing.
        /// </summary>
        private static void UpdateConfirmableTextInput(ElementViewModel elementViewModel, Context context, View view)
        {
            if (view is ElementConfirmableTextView v &&
                elementViewModel is ElementConfirmableTextViewModel vm)
            {
                v.SetUp(context, vm);
            }
        }

        /// <summary>
        /// Reruns SetUp only; the LinkMedium padding and the margins set by CreateAction are not
        /// applied again here.
        /// </summary>
        private static void UpdateAction(ElementViewModel elementViewModel, Context context, View view)
        {
            if (view is ElementActionView v &&
                elementViewModel is ElementActionViewModel vm)
            {
                v.SetUp(vm);
            }
        }

        /// <summary>
        /// Refreshes a large action view only when both the view and the view model have the
        /// expected types.
        /// </summary>
        private static void UpdateElementLargeAction(ElementViewModel elementViewModel, Context context, View view)
        {
            if (view is ElementLargeActionView v &&
                elementViewModel is ElementLargeActionViewModel vm)
            {
                v.SetUp(vm);
            }
        }

        /// <summary>
        /// Refreshes a large action view with an image; a mismatched view or view model is ignored.
        /// </summary>
        private static void UpdateElementLargeActionWithImageViewModel(ElementViewModel elementViewModel,
            Context context, View view)
        {
            if (view is ElementLargeActionWithImageView v &&
                elementViewModel is ElementLargeActionWithImageViewModel vm)
            {
                v.SetUp(vm);
            }
        }

        /// <summary>
        /// Refreshes a validated text input view; a mismatched view or view model is ignored.
        /// </summary>
        private static void UpdateValidatedTextInput(ElementViewModel elementViewModel, Context context, View view)
        {
            if (view is ElementValidatedTextInputView v &&
                elementViewModel is ElementValidatedTextInputViewModel vm)
            {
                v.SetUp(vm);
            }
        }

        /// <summary>
        /// Like UpdateText, this casts the view model directly and skips the call when the view is
        /// not a switch input view.
        /// </summary>
        private static void UpdateSwitchInput(ElementViewModel elementViewModel, Context context, View view)
        {
            var v = view as ElementSwitchInputView;
            var vm = (ElementSwitchInputViewModel)elementViewModel;
            v?.SetUp(vm);
        }
    }
}
