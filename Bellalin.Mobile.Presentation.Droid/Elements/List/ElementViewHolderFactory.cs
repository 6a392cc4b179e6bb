/*
 * Builds and fills RecyclerView rows for element view models, with one kind of row for each
 * ElementViewType value. Create builds the matching custom view from the Context, gives it
 * full-width, content-height layout params and wraps it in its own view holder. Bind reads the
 * view type that RecyclerView stored on that holder and looks up a handler in the static
 * BindActions table. The handler casts the holder and the view model to their concrete types and
 * then calls BindViewHolder. The two methods meet only through the enum value, so each type needs
 * both a case in Create and an entry in BindActions.
 */
using System;
using System.Collections.Generic;

using AndroidX.RecyclerView.Widget;

using Android.Views;
using Android.Content;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Elements.SelectionCards;
using Bellalin.Mobile.Presentation.Elements.Notification;
using Bellalin.Mobile.Presentation.Droid.Elements.SelectionCards;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Droid.Elements.Notification;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    /// <summary>
    /// Holds no instance state: the bind table and every helper are static, so all factory
    /// instances behave the same and share one table. Callers that see it through
    /// IElementViewHolderFactory need no concrete element type. Create's switch and BindActions
    /// currently cover the same 64 ElementViewType values.
    /// </summary>
    public class ElementViewHolderFactory : IElementViewHolderFactory
    {
        /// <summary>
        /// Maps each view type to the handler that binds it. The table is built once, when the
        /// class is first used, and the code here only reads it afterwards. The collection
        /// initializer calls Add for each pair, so listing a key twice would throw
        /// ArgumentException during type initialization. That would surface as a
        /// TypeInitializationException the first time the factory is touched. Entry order has no
        /// effect on lookup, which is why NotificationPanel can sit second. Most keys map to a
        /// handler with a matching name, but ContextualStatus maps to a handler that uses the
        /// ContextualNotification types, and SelectableLargeIcon maps to BindSelectableLargeIcon.
        /// </summary>
        private static readonly IDictionary<ElementViewType, Action<RecyclerView.ViewHolder, ElementViewModel>> BindActions =
            new Dictionary<ElementViewType, Action<RecyclerView.ViewHolder, ElementViewModel>>
            {
                {ElementViewType.Action, BindActionViewHolder},
                {ElementViewType.NotificationPanel, BindNotificationPanelViewHolder},
                {ElementViewType.ActionChip, BindActionChipViewHolder},
                {ElementViewType.AdyenCardPayment, BindAdyenCardDetailsViewHolder},
                {ElementViewType.Beneficiary, BindBeneficiaryViewHolder},
                {ElementViewType.BulletedList, BindBulletedListViewHolder},
                {ElementViewType.CheckBox, BindCheckBoxViewHolder},
                {ElementViewType.ColoredEdgeContainer, BindColoredEdgeContainerViewHolder},
                {ElementViewType.ConfirmableText, BindConfirmableTextViewHolder },
                {ElementViewType.ContextualInfo, BindContextualInfoViewHolder},
                {ElementViewType.ContextualStatus, BindContextualStatusViewHolder},
                {ElementViewType.ContextualStatusLabel, BindContextualStatusLabelViewHolder},
                {ElementViewType.DataLookup, BindDataLookupViewHolder},
                {ElementViewType.DateInput, BindDateInputViewHolder},
                {ElementViewType.DetailsAction, BindDetailsActionViewHolder },
                {ElementViewType.Device, BindDeviceViewHolder},
                {ElementViewType.Divider, BindDividerViewHolder},
                {ElementViewType.EditableValue, BindEditableValueViewHolder},
                {ElementViewType.Expandable, BindExpandableViewHolder},
                {ElementViewType.FreeTextInput, BindFreeTextInputViewHolder},
                {ElementViewType.HorizontalActionBar, BindHorizontalActionBarViewHolder},
                {ElementViewType.Image, BindImageViewHolder},
                {ElementViewType.ImageText, BindImageTextViewHolder},
                {ElementViewType.InputFormAction, BindInputFormActionViewHolder},
                {ElementViewType.InputInteractiveText, BindInputInteractiveViewHolder},
                {ElementViewType.LargeAction, BindLargeActionViewHolder},
                {ElementViewType.LargeActionSelector, BindLargeActionSelectorViewHolder},
                {ElementViewType.LargeActionWithAnimation, BindLargeActionWithAnimationViewHolder},
                {ElementViewType.LargeActionWithImage, BindLargeActionWithImageViewHolder},
                {ElementViewType.Links, BindLinksViewHolder},
                {ElementViewType.LinksWithLeadingImage, BindLinksWithLeadingImageViewHolder},
                {ElementViewType.LinkWithIcon, BindLinkWithIconViewHolder},
                {ElementViewType.ListSelectable, BindListSelectableViewHolder},
                {ElementViewType.PercentageInput, BindPercentageInputViewHolder},
                {ElementViewType.Picker, BindPickerViewHolder},
                {ElementViewType.PickerWithTextAndIcon, BindPickerWithTextAndIconViewHolder},
                {ElementViewType.PreferenceAction, BindPreferenceActionViewHolder},
                {ElementViewType.PrioritizedTitleValue, BindPrioritizedTitleValueViewHolder},
                {ElementViewType.ProductHeader, BindProductHeaderViewHolder},
                {ElementViewType.ProductPremium, BindProductPremiumViewHolder},
                {ElementViewType.Progress, BindProgressViewHolder},
                {ElementViewType.ProgressIndicator, BindProgressIndicatorViewHolder},
                {ElementViewType.RadioButtonSelectionCard, BindRadioButtonSelectionCardViewHolder},
                {ElementViewType.RadioButtonSelectionCardGroup, BindRadioButtonSelectionCardGroupViewHolder},
                {ElementViewType.Roundel, BindRoundelViewHolder},
                {ElementViewType.SearchInput, BindSearchInputViewHolder},
                {ElementViewType.SegmentedControl, BindSegmentedControlViewHolder},
                {ElementViewType.SelectableLargeIcon, BindSelectableLargeIcon},
                {ElementViewType.SelectableListItem, BindSelectableListItemViewHolder},
                {ElementViewType.StatableListView, BindStatableListViewHolder},
                {ElementViewType.StepCounter, BindStepCounterViewHolder},
                {ElementViewType.StepOverview, BindStepOverviewViewHolder},
                {ElementViewType.SwitchInput, BindSwitchInputViewHolder},
                {ElementViewType.Text, BindTextViewHolder},
                {ElementViewType.TextAction, BindTextActionViewHolder},
                {ElementViewType.TextInput, BindTextInputViewHolder},
                {ElementViewType.TextWithLeadingImage, BindTextWithLeadingImageViewHolder },
                {ElementViewType.Timeline, BindTimelineViewHolder},
                {ElementViewType.TitlePill, BindTitlePillViewHolder},
                {ElementViewType.TitleValue, BindTitleValueViewHolder},
                {ElementViewType.TitleValuePair, BindTitleValuePairViewHolder},
                {ElementViewType.TitleValueWithAction, BindTitleValueWithActionViewHolder},
                {ElementViewType.Undo, BindUndoViewHolder},
                {ElementViewType.WellbeingLibraryCard, BindWellbeingLibraryCardViewHolder}
            };

        /// <summary>
        /// Returns a new holder on every call, whose item view is a new custom view built from
        /// context. Each case follows one pattern: construct the view, set its layout params, then
        /// pass it to the holder constructor. Four holders (ConfirmableText, Divider,
        /// SelectableListItem and Text) also take the Context as a second argument. A value with no
        /// case reaches the default branch and throws instead of returning null.
        /// </summary>
        public RecyclerView.ViewHolder Create(ElementViewType viewType, ViewGroup parent, Context context)
        {
            // Every case ends in return, which C# requires in place of falling through to the next
            // label.
            switch (viewType)
            {
                // Traced example of the pattern: for ElementViewType.Action, an ElementActionView
                // is built, sized MatchParent by WrapContent, and wrapped in an
                // ElementActionViewHolder. Bind later sends a holder with this view type to
                // BindActionViewHolder, which casts it back to ElementActionViewHolder.
                case ElementViewType.Action:
                    var actionView = new ElementActionView(context);
                    SetLayoutParams(actionView);
                    // The holder constructor receives a view whose params are already set, so they
                    // are in place from the first layout.
                    return new ElementActionViewHolder(actionView);

                // ActionChip is a separate value from Action and has its own chip view and holder.
                // A chip row's view model goes to BindActionChipViewHolder, not to the plain
                // action handler.
                case ElementViewType.ActionChip:
                    var actionChipView = new ElementActionChipView(context);
                    SetLayoutParams(actionChipView);
                    return new ElementActionChipViewHolder(actionChipView);

                // AdyenCardPayment builds the AdyenCardDetails view and holder. Its bind handler
                // is BindAdyenCardDetailsViewHolder, a name not formed from the enum value, so
                // trace this row by its holder type.
                case ElementViewType.AdyenCardPayment:
                    var adyenView = new ElementAdyenCardDetailsView(context);
                    SetLayoutParams(adyenView);
                    return new ElementAdyenCardDetailsViewHolder(adyenView);

                case ElementViewType.Beneficiary:
                    var beneficiaryView = new ElementBeneficiaryView(context);
                    SetLayoutParams(beneficiaryView);
                    return new ElementBeneficiaryViewHolder(beneficiaryView);

                case ElementViewType.BulletedList:
                    var bulletedListView = new ElementBulletedListView(context);
                    SetLayoutParams(bulletedListView);
                    return new ElementBulletedListViewHolder(bulletedListView);

                case ElementViewType.CheckBox:
                    var checkboxView = new ElementCheckBoxView(context);
                    SetLayoutParams(checkboxView);
                    return new ElementCheckBoxViewHolder(checkboxView);

                case ElementViewType.ColoredEdgeContainer:
                    var coloredEdgeContainerView = new ElementColoredEdgeContainerView(context);
                    SetLayoutParams(coloredEdgeContainerView);
                    return new ElementColoredEdgeContainerViewHolder(coloredEdgeContainerView);

                // ConfirmableText is one of the four cases whose holder constructor takes context
                // as well as the view; the other three are Divider, SelectableListItem and Text.
                case ElementViewType.ConfirmableText:
                    var confirmableTextView = new ElementConfirmableTextView(context);
                    SetLayoutParams(confirmableTextView);
                    return new ElementConfirmableTextViewHolder(confirmableTextView, context);

                case ElementViewType.ContextualInfo:
                    var contextualInfoView = new ElementContextualInfoView(context);
                    SetLayoutParams(contextualInfoView);
                    return new ElementContextualInfoViewHolder(contextualInfoView);

                // ContextualStatus builds the ContextualNotification view and holder, not classes
                // named after the value. BindContextualStatusViewHolder casts to the same
                // notification holder and to ElementContextualNotificationViewModel, so the view
                // model for this type must be of that class.
                case ElementViewType.ContextualStatus:
                    var contextualNotificationView = new ElementContextualNotificationView(context);
                    SetLayoutParams(contextualNotificationView);
                    return new ElementContextualNotificationViewHolder(contextualNotificationView);

                // ContextualStatusLabel is a separate value from ContextualStatus, with its own
                // view, holder and view model classes.
                case ElementViewType.ContextualStatusLabel:
                    var contextualStatusLabelView = new ElementContextualStatusLabelView(context);
                    SetLayoutParams(contextualStatusLabelView);
                    return new ElementContextualStatusLabelViewHolder(contextualStatusLabelView);

                case ElementViewType.DataLookup:
                    var dataLookupView = new ElementDataLookupView(context);
                    SetLayoutParams(dataLookupView);
                    return new ElementDataLookupViewHolder(dataLookupView);

                case ElementViewType.DateInput:
                    var dateInputView = new ElementDateInputView(context);
                    SetLayoutParams(dateInputView);
                    return new ElementDateInputViewHolder(dateInputView);

                case ElementViewType.DetailsAction:
                    var detailsActionView = new ElementDetailsActionView(context);
                    SetLayoutParams(detailsActionView);
                    return new ElementDetailsActionViewHolder(detailsActionView);

                // Device builds ElementDevice, whose name lacks the View suffix that the other
                // view classes carry; the holder is still named ElementDeviceViewHolder.
                case ElementViewType.Device:
                    var deviceView = new ElementDevice(context);
                    SetLayoutParams(deviceView);
                    return new ElementDeviceViewHolder(deviceView);

                // Divider also passes context to its holder, alongside the view.
                case ElementViewType.Divider:
                    var dividerView = new ElementDividerView(context);
                    SetLayoutParams(dividerView);
                    return new ElementDividerViewHolder(dividerView, context);

                case ElementViewType.EditableValue:
                    var editableValueView = new ElementEditableValueView(context);
                    SetLayoutParams(editableValueView);
                    return new ElementEditableValueViewHolder(editableValueView);

                case ElementViewType.Expandable:
                    var expandableView = new ElementExpandableView(context);
                    SetLayoutParams(expandableView);
                    return new ElementExpandableViewHolder(expandableView);

                case ElementViewType.FreeTextInput:
                    var freeTextInputView = new ElementFreeTextInputView(context);
                    SetLayoutParams(freeTextInputView);
                    return new ElementFreeTextInputViewHolder(freeTextInputView);

                case ElementViewType.HorizontalActionBar:
                    var horizontalActionBarView = new ElementHorizontalActionBarView(context);
                    SetLayoutParams(horizontalActionBarView);
                    return new ElementHorizontalActionBarViewHolder(horizontalActionBarView);

                case ElementViewType.Image:
                    var imageView = new ElementImageView(context);
                    SetLayoutParams(imageView);
                    return new ElementImageViewHolder(imageView);

                case ElementViewType.ImageText:
                    var imageTextView = new ElementImageTextView(context);
                    SetLayoutParams(imageTextView);
                    return new ElementImageTextViewHolder(imageTextView);

                case ElementViewType.InputFormAction:
                    var inputFormActionView = new ElementInputFormActionView(context);
                    SetLayoutParams(inputFormActionView);
                    return new ElementInputFormActionViewHolder(inputFormActionView);

                // InputInteractiveText maps to the InteractiveTextInput view and holder, with the
                // words in a different order. Its bind handler is BindInputInteractiveViewHolder.
                case ElementViewType.InputInteractiveText:
                    var inputInteractiveTextView = new ElementInteractiveTextInputView(context);
                    SetLayoutParams(inputInteractiveTextView);
                    return new ElementInteractiveTextInputViewHolder(inputInteractiveTextView);

                // The four LargeAction values each build their own view and holder classes. They
                // share a name prefix but not a type, so a view model for one cannot be bound to
                // another's holder.
                case ElementViewType.LargeAction:
                    var largeActionView = new ElementLargeActionView(context);
                    SetLayoutParams(largeActionView);
                    return new ElementLargeActionViewHolder(largeActionView);

                case ElementViewType.LargeActionSelector:
                    var largeActionSelectorView = new ElementLargeActionSelectorView(context);
                    SetLayoutParams(largeActionSelectorView);
                    return new ElementLargeActionSelectorViewHolder(largeActionSelectorView);

                case ElementViewType.LargeActionWithAnimation:
                    var largeActionWithAnimationView = new ElementLargeActionWithAnimationView(context);
                    SetLayoutParams(largeActionWithAnimationView);
                    return new ElementLargeActionWithAnimationViewHolder(largeActionWithAnimationView);

                case ElementViewType.LargeActionWithImage:
                    var largeActionWithImageView = new ElementLargeActionWithImageView(context);
                    SetLayoutParams(largeActionWithImageView);
                    return new ElementLargeActionWithImageViewHolder(largeActionWithImageView);

                // Links, LinksWithLeadingImage and LinkWithIcon are three separate values.
                // LinkWithIcon is singular, and its view, holder and view model classes follow
                // that spelling.
                case ElementViewType.Links:
                    var linksView = new ElementLinksView(context);
                    SetLayoutParams(linksView);
                    return new ElementLinksViewHolder(linksView);

                case ElementViewType.LinksWithLeadingImage:
                    var linksWithLeadingImageView = new ElementLinksWithLeadingImageView(context);
                    SetLayoutParams(linksWithLeadingImageView);
                    return new ElementLinksWithLeadingImageViewHolder(linksWithLeadingImageView);

                case ElementViewType.LinkWithIcon:
                    var linkWithIconView = new ElementLinkWithIconView(context);
                    SetLayoutParams(linkWithIconView);
                    return new ElementLinkWithIconViewHolder(linkWithIconView);

                case ElementViewType.ListSelectable:
                    var listSelectableView = new ElementListSelectableView(context);
                    SetLayoutParams(listSelectableView);
                    return new ElementListSelectableViewHolder(listSelectableView);

                // NotificationPanel sits here in alphabetical order but second in BindActions. Its
                // position in either place has no effect on which code runs.
                case ElementViewType.NotificationPanel:
                    var notificationPanelView = new ElementNotificationPanelView(context);
                    SetLayoutParams(notificationPanelView);
                    return new ElementNotificationPanelViewHolder(notificationPanelView);

                case ElementViewType.PercentageInput:
                    var percentageInputView = new ElementPercentageInputView(context);
                    SetLayoutParams(percentageInputView);
                    return new ElementPercentageInputViewHolder(percentageInputView);

                // Picker and PickerWithTextAndIcon build different view and holder classes, and
                // each has its own bind handler.
                case ElementViewType.Picker:
                    var pickerView = new ElementPickerView(context);
                    SetLayoutParams(pickerView);
                    return new ElementPickerViewHolder(pickerView);

                case ElementViewType.PickerWithTextAndIcon:
                    var pickerWithTextAndIconView = new ElementPickerWithTextAndIconView(context);
                    SetLayoutParams(pickerWithTextAndIconView);
                    return new ElementPickerWithTextAndIconViewHolder(pickerWithTextAndIconView);

                case ElementViewType.PreferenceAction:
                    var preferenceActionView = new ElementPreferenceActionView(context);
                    SetLayoutParams(preferenceActionView);
                    return new ElementPreferenceActionViewHolder(preferenceActionView);

                case ElementViewType.PrioritizedTitleValue:
                    var prioritizedTitleValueView = new ElementPrioritizedTitleValueView(context);
                    SetLayoutParams(prioritizedTitleValueView);
                    return new ElementPrioritizedTitleValueViewHolder(prioritizedTitleValueView);

                case ElementViewType.ProductHeader:
                    var productHeaderView = new ElementProductHeaderView(context);
                    SetLayoutParams(productHeaderView);
                    return new ElementProductHeaderViewHolder(productHeaderView);

                case ElementViewType.ProductPremium:
                    var productPremiumView = new ElementProductPremiumView(context);
                    SetLayoutParams(productPremiumView);
                    return new ElementProductPremiumViewHolder(productPremiumView);

                // Progress and ProgressIndicator are distinct values, each with its own view class
                // and view model class.
                case ElementViewType.Progress:
                    var progressView = new ElementProgressView(context);
                    SetLayoutParams(progressView);
                    return new ElementProgressViewHolder(progressView);

                case ElementViewType.ProgressIndicator:
                    var progressIndicatorView = new ElementProgressIndicatorView(context);
                    SetLayoutParams(progressIndicatorView);
                    return new ElementProgressIndicatorViewHolder(progressIndicatorView);

                // RadioButtonSelectionCard and RadioButtonSelectionCardGroup have separate view,
                // holder and view model classes. A view model of one fails the cast in the other's
                // bind handler.
                case ElementViewType.RadioButtonSelectionCard:
                    var radioButtonSelectionCardView = new ElementRadioButtonSelectionCardView(context);
                    SetLayoutParams(radioButtonSelectionCardView);
                    return new ElementRadioButtonSelectionCardViewHolder(radioButtonSelectionCardView);

                case ElementViewType.RadioButtonSelectionCardGroup:
                    var radioButtonSelectionCardGroupView = new ElementRadioButtonSelectionCardGroupView(context);
                    SetLayoutParams(radioButtonSelectionCardGroupView);
                    return new ElementRadioButtonSelectionCardGroupViewHolder(radioButtonSelectionCardGroupView);

                case ElementViewType.Roundel:
                    var roundelView = new ElementRoundelView(context);
                    SetLayoutParams(roundelView);
                    return new ElementRoundelViewHolder(roundelView);

                case ElementViewType.SearchInput:
                    var searchInputView = new ElementSearchInputView(context);
                    SetLayoutParams(searchInputView);
                    return new ElementSearchInputViewHolder(searchInputView);

                case ElementViewType.SegmentedControl:
                    var segmentedControlView = new ElementSegmentedControlView(context);
                    SetLayoutParams(segmentedControlView);
                    return new ElementSegmentedControlViewHolder(segmentedControlView);

                // The local here is named largeIconView and the bind handler is
                // BindSelectableLargeIcon, but the classes built are still the SelectableLargeIcon
                // view and holder.
                case ElementViewType.SelectableLargeIcon:
                    var largeIconView = new ElementSelectableLargeIconView(context);
                    SetLayoutParams(largeIconView);
                    return new ElementSelectableLargeIconViewHolder(largeIconView);

                // SelectableListItem also hands context to its holder.
                case ElementViewType.SelectableListItem:
                    var selectableListItemView = new ElementSelectableListItemView(context);
                    SetLayoutParams(selectableListItemView);
                    return new ElementSelectableListItemViewHolder(selectableListItemView, context);

                // StatableListView is itself the enum value's name, so the view class reads
                // ElementStatableListView and the holder ElementStatableListViewHolder.
                case ElementViewType.StatableListView:
                    var statableListView = new ElementStatableListView(context);
                    SetLayoutParams(statableListView);
                    return new ElementStatableListViewHolder(statableListView);

                case ElementViewType.StepCounter:
                    var stepCounterView = new ElementStepCounterView(context);
                    SetLayoutParams(stepCounterView);
                    return new ElementStepCounterViewHolder(stepCounterView);

                case ElementViewType.StepOverview:
                    var stepOverviewView = new ElementStepOverviewView(context);
                    SetLayoutParams(stepOverviewView);
                    return new ElementStepOverviewViewHolder(stepOverviewView);

                case ElementViewType.SwitchInput:
                    var switchInputView = new ElementSwitchInputView(context);
                    SetLayoutParams(switchInputView);
                    return new ElementSwitchInputViewHolder(switchInputView);

                // Text passes context to its holder, as ConfirmableText, Divider and
                // SelectableListItem do.
                case ElementViewType.Text:
                    var textView = new ElementTextView(context);
                    SetLayoutParams(textView);
                    return new ElementTextViewHolder(textView, context);

                case ElementViewType.TextAction:
                    var textActionView = new ElementTextActionView(context);
                    SetLayoutParams(textActionView);
                    return new ElementTextActionViewHolder(textActionView);

                // TextInput, FreeTextInput, SearchInput, DateInput and PercentageInput each map to
                // their own input view. Which one a row gets depends only on the enum value it
                // carries.
                case ElementViewType.TextInput:
                    var textInputView = new ElementTextInputView(context);
                    SetLayoutParams(textInputView);
                    return new ElementTextInputViewHolder(textInputView);

                case ElementViewType.TextWithLeadingImage:
                    var textWithLeadingImageView = new ElementTextWithLeadingImageView(context);
                    SetLayoutParams(textWithLeadingImageView);
                    return new ElementTextWithLeadingImageViewHolder(textWithLeadingImageView);

                case ElementViewType.Timeline:
                    var timelineView = new ElementTimelineView(context);
                    SetLayoutParams(timelineView);
                    return new ElementTimelineViewHolder(timelineView);

                case ElementViewType.TitlePill:
                    var titlePillView = new ElementTitlePillView(context);
                    SetLayoutParams(titlePillView);
                    return new ElementTitlePillViewHolder(titlePillView);

                // TitleValue, TitleValuePair, TitleValueWithAction and PrioritizedTitleValue each
                // have separate classes. A wrong enum value chosen for a view model shows up only
                // in Bind, as an InvalidCastException.
                case ElementViewType.TitleValue:
                    var titleValueView = new ElementTitleValueView(context);
                    SetLayoutParams(titleValueView);
                    return new ElementTitleValueViewHolder(titleValueView);

                case ElementViewType.TitleValuePair:
                    var titleValuePairView = new ElementTitleValuePairView(context);
                    SetLayoutParams(titleValuePairView);
                    return new ElementTitleValuePairViewHolder(titleValuePairView);

                case ElementViewType.TitleValueWithAction:
                    var titleValueWithActionView = new ElementTitleValueWithActionView(context);
                    SetLayoutParams(titleValueWithActionView);
                    return new ElementTitleValueWithActionViewHolder(titleValueWithActionView);

                case ElementViewType.Undo:
                    var undoView = new ElementUndoView(context);
                    SetLayoutParams(undoView);
                    return new ElementUndoViewHolder(undoView);

                // WellbeingLibraryCard is the last case listed. A value added to ElementViewType
                // needs its own case here, because default throws.
                case ElementViewType.WellbeingLibraryCard:
                    var wellbeingLibraryCardView = new ElementWellbeingLibraryCardView(context);
                    SetLayoutParams(wellbeingLibraryCardView);
                    return new ElementWellbeingLibraryCardViewHolder(wellbeingLibraryCardView);

                // Reached by any value without a case, including an int cast to ElementViewType
                // that names no enum member.
                default:
                    // The message holds the value's enum name, or just the number for an undefined
                    // value, e.g. "View type not supported: 999".
                    throw new NotImplementedException($"View type not supported: {viewType}");
            }
        }

        /// <summary>
        /// Fills an existing holder with the view model for its row. The holder's ItemViewType
        /// picks the handler, not the view model's runtime type. So the view model passed in must
        /// be of the class that handler expects: a Text holder given any view model other than an
        /// ElementTextViewModel fails with InvalidCastException inside the handler.
        /// </summary>
        public void Bind(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel)
        {
            // A null viewHolder throws NullReferenceException here. Casting the int to the enum
            // never fails; an int with no enum member just yields a value that has no entry in
            // BindActions.
            var viewType = (ElementViewType)viewHolder.ItemViewType;

            // TryGetValue keeps a missing key from surfacing as KeyNotFoundException. The throw
            // below reports it with the same exception type and message text as Create's default
            // branch.
            if (!BindActions.TryGetValue(viewType, out var action))
                throw new NotImplementedException($"View type not supported: {viewType}");

            // The handler runs synchronously, and its two casts are the only type checks. A null
            // viewModel passes through, since casting null to a class type succeeds, which leaves
            // null handling to the holder's BindViewHolder.
            action(viewHolder, viewModel);
        }

        /// <summary>
        /// Assigns new params, replacing any that the view's constructor may have set. Width
        /// MatchParent fills the list's width, and height WrapContent lets each row kind take its
        /// own content height. ViewGroup.LayoutParams is the base class, so no margins are set
        /// here.
        /// </summary>
        private static void SetLayoutParams(View view) => view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

        /// <summary>
        /// Each bind handler is two casts and one call. It casts the holder to its concrete class
        /// and the view model to the matching ElementViewModel subclass, then calls BindViewHolder.
        /// A mismatch throws InvalidCastException before BindViewHolder runs; for example, an
        /// ElementActionChipViewModel passed with an Action holder fails on the second cast.
        /// </summary>
        private static void BindActionViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementActionViewHolder)viewHolder).BindViewHolder((ElementActionViewModel)viewModel);
        private static void BindActionChipViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementActionChipViewHolder)viewHolder).BindViewHolder((ElementActionChipViewModel)viewModel);
        /// <summary>
        /// The handler name uses AdyenCardDetails while the table key is AdyenCardPayment; both
        /// casts use the AdyenCardDetails classes.
        /// </summary>
        private static void BindAdyenCardDetailsViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementAdyenCardDetailsViewHolder)viewHolder).BindViewHolder((ElementAdyenCardDetailsViewModel)viewModel);
        private static void BindBeneficiaryViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementBeneficiaryViewHolder)viewHolder).BindViewHolder((ElementBeneficiaryViewModel)viewModel);
        private static void BindBulletedListViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementBulletedListViewHolder)viewHolder).BindViewHolder((ElementBulletedListViewModel)viewModel);
        private static void BindCheckBoxViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementCheckBoxViewHolder)viewHolder).BindViewHolder((ElementCheckBoxViewModel)viewModel);
        private static void BindColoredEdgeContainerViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementColoredEdgeContainerViewHolder)viewHolder).BindViewHolder((ElementColoredEdgeContainerViewModel)viewModel);
        private static void BindConfirmableTextViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementConfirmableTextViewHolder)viewHolder).BindViewHolder((ElementConfirmableTextViewModel)viewModel);
        private static void BindContextualInfoViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementContextualInfoViewHolder)viewHolder).BindViewHolder((ElementContextualInfoViewModel)viewModel);
        /// <summary>
        /// Despite the ContextualStatus name, both casts go to the ContextualNotification classes,
        /// matching what Create builds for that value.
        /// </summary>
        private static void BindContextualStatusViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementContextualNotificationViewHolder)viewHolder).BindViewHolder((ElementContextualNotificationViewModel)viewModel);
        private static void BindContextualStatusLabelViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementContextualStatusLabelViewHolder)viewHolder).BindViewHolder((ElementContextualStatusLabelViewModel)viewModel);
        private static void BindDataLookupViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementDataLookupViewHolder)viewHolder).BindViewHolder((ElementDataLookupViewModel)viewModel);
        private static void BindDateInputViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementDateInputViewHolder)viewHolder).BindViewHolder((ElementDateInputViewModel)viewModel);
        private static void BindDetailsActionViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementDetailsActionViewHolder)viewHolder).BindViewHolder((ElementDetailsActionViewModel)viewModel);
        /// <summary>
        /// The holder cast is to ElementDeviceViewHolder, the holder that wraps ElementDevice in
        /// Create.
        /// </summary>
        private static void BindDeviceViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementDeviceViewHolder)viewHolder).BindViewHolder((ElementDeviceViewModel)viewModel);
        /// <summary>
        /// Binding passes only the view model, even though the Divider holder also took a Context
        /// when it was built.
        /// </summary>
        private static void BindDividerViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementDividerViewHolder)viewHolder).BindViewHolder((ElementDividerViewModel)viewModel);
        private static void BindEditableValueViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementEditableValueViewHolder)viewHolder).BindViewHolder((ElementEditableValueViewModel)viewModel);
        private static void BindExpandableViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementExpandableViewHolder)viewHolder).BindViewHolder((ElementExpandableViewModel)viewModel);
        private static void BindFreeTextInputViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementFreeTextInputViewHolder)viewHolder).BindViewHolder((ElementFreeTextInputViewModel)viewModel);
        private static void BindHorizontalActionBarViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementHorizontalActionBarViewHolder)viewHolder).BindViewHolder((ElementHorizontalActionBarViewModel)viewModel);
        private static void BindImageViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementImageViewHolder)viewHolder).BindViewHolder((ElementImageViewModel)viewModel);
        private static void BindImageTextViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementImageTextViewHolder)viewHolder).BindViewHolder((ElementImageTextViewModel)viewModel);
        private static void BindInputFormActionViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementInputFormActionViewHolder)viewHolder).BindViewHolder((ElementInputFormActionViewModel)viewModel);
        /// <summary>
        /// The handler name says InputInteractive while the casts say InteractiveTextInput; both
        /// belong to the InputInteractiveText row type.
        /// </summary>
        private static void BindInputInteractiveViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementInteractiveTextInputViewHolder)viewHolder).BindViewHolder((ElementInteractiveTextInputViewModel)viewModel);
        private static void BindLargeActionViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementLargeActionViewHolder)viewHolder).BindViewHolder((ElementLargeActionViewModel)viewModel);
        private static void BindLargeActionSelectorViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementLargeActionSelectorViewHolder)viewHolder).BindViewHolder((ElementLargeActionSelectorViewModel)viewModel);
        private static void BindLargeActionWithAnimationViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementLargeActionWithAnimationViewHolder)viewHolder).BindViewHolder((ElementLargeActionWithAnimationViewModel)viewModel);
        private static void BindLargeActionWithImageViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementLargeActionWithImageViewHolder)viewHolder).BindViewHolder((ElementLargeActionWithImageViewModel)viewModel);
        private static void BindLinksViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementLinksViewHolder)viewHolder).BindViewHolder((ElementLinksViewModel)viewModel);
        private static void BindLinksWithLeadingImageViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementLinksWithLeadingImageViewHolder)viewHolder).BindViewHolder((ElementLinksWithLeadingImageViewModel)viewModel);
        private static void BindLinkWithIconViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementLinkWithIconViewHolder)viewHolder).BindViewHolder((ElementLinkWithIconViewModel)viewModel);
        private static void BindListSelectableViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementListSelectableViewHolder)viewHolder).BindViewHolder((ElementListSelectableViewModel)viewModel);
        private static void BindNotificationPanelViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementNotificationPanelViewHolder)viewHolder).BindViewHolder((ElementNotificationPanelViewModel)viewModel);
        private static void BindPercentageInputViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementPercentageInputViewHolder)viewHolder).BindViewHolder((ElementPercentageInputViewModel)viewModel);
        private static void BindPickerViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementPickerViewHolder)viewHolder).BindViewHolder((ElementPickerViewModel)viewModel);
        private static void BindPickerWithTextAndIconViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementPickerWithTextAndIconViewHolder)viewHolder).BindViewHolder((ElementPickerWithTextAndIconViewModel)viewModel);
        private static void BindPreferenceActionViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementPreferenceActionViewHolder)viewHolder).BindViewHolder((ElementPreferenceActionViewModel)viewModel);
        private static void BindPrioritizedTitleValueViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementPrioritizedTitleValueViewHolder)viewHolder).BindViewHolder((ElementPrioritizedTitleValueViewModel)viewModel);
        private static void BindProductHeaderViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementProductHeaderViewHolder)viewHolder).BindViewHolder((ElementProductHeaderViewModel)viewModel);
        private static void BindProductPremiumViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementProductPremiumViewHolder)viewHolder).BindViewHolder((ElementProductPremiumViewModel)viewModel);
        private static void BindProgressViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementProgressViewHolder)viewHolder).BindViewHolder((ElementProgressViewModel)viewModel);
        private static void BindProgressIndicatorViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementProgressIndicatorViewHolder)viewHolder).BindViewHolder((ElementProgressIndicatorViewModel)viewModel);
        private static void BindRadioButtonSelectionCardViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementRadioButtonSelectionCardViewHolder)viewHolder).BindViewHolder((ElementRadioButtonSelectionCardViewModel)viewModel);
        /// <summary>
        /// The group holder accepts only a group view model; a single-card view model fails here.
        /// </summary>
        private static void BindRadioButtonSelectionCardGroupViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementRadioButtonSelectionCardGroupViewHolder)viewHolder).BindViewHolder((ElementRadioButtonSelectionCardGroupViewModel)viewModel);
        private static void BindRoundelViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementRoundelViewHolder)viewHolder).BindViewHolder((ElementRoundelViewModel)viewModel);
        private static void BindSearchInputViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementSearchInputViewHolder)viewHolder).BindViewHolder((ElementSearchInputViewModel)viewModel);
        private static void BindSegmentedControlViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementSegmentedControlViewHolder)viewHolder).BindViewHolder((ElementSegmentedControlViewModel)viewModel);
        /// <summary>
        /// The only handler without the ViewHolder suffix in its name. BindActions registers it
        /// under SelectableLargeIcon.
        /// </summary>
        private static void BindSelectableLargeIcon(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementSelectableLargeIconViewHolder)viewHolder).BindViewHolder((ElementSelectableLargeIconViewModel)viewModel);
        private static void BindSelectableListItemViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementSelectableListItemViewHolder)viewHolder).BindViewHolder((ElementSelectableListItemViewModel)viewModel);
        private static void BindStatableListViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementStatableListViewHolder)viewHolder).BindViewHolder((ElementStatableListViewModel)viewModel);
        private static void BindStepCounterViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementStepCounterViewHolder)viewHolder).BindViewHolder((ElementStepCounterViewModel)viewModel);
        private static void BindStepOverviewViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementStepOverviewViewHolder)viewHolder).BindViewHolder((ElementStepOverviewViewModel)viewModel);
        private static void BindSwitchInputViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementSwitchInputViewHolder)viewHolder).BindViewHolder((ElementSwitchInputViewModel)viewModel);
        /// <summary>
        /// Like the other three holders that took a Context in Create, the Text holder is bound
        /// with the view model alone.
        /// </summary>
        private static void BindTextViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementTextViewHolder)viewHolder).BindViewHolder((ElementTextViewModel)viewModel);
        private static void BindTextActionViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementTextActionViewHolder)viewHolder).BindViewHolder((ElementTextActionViewModel)viewModel);
        private static void BindTextInputViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementTextInputViewHolder)viewHolder).BindViewHolder((ElementTextInputViewModel)viewModel);
        private static void BindTextWithLeadingImageViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementTextWithLeadingImageViewHolder)viewHolder).BindViewHolder((ElementTextWithLeadingImageViewModel)viewModel);
        private static void BindTimelineViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementTimelineViewHolder)viewHolder).BindViewHolder((ElementTimelineViewModel)viewModel);
        private static void BindTitlePillViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementTitlePillViewHolder)viewHolder).BindViewHolder((ElementTitlePillViewModel)viewModel);
        private static void BindTitleValueViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementTitleValueViewHolder)viewHolder).BindViewHolder((ElementTitleValueViewModel)viewModel);
        private static void BindTitleValuePairViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementTitleValuePairViewHolder)viewHolder).BindViewHolder((ElementTitleValuePairViewModel)viewModel);
        private static void BindTitleValueWithActionViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementTitleValueWithActionViewHolder)viewHolder).BindViewHolder((ElementTitleValueWithActionViewModel)viewModel);
        private static void BindUndoViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementUndoViewHolder)viewHolder).BindViewHolder((ElementUndoViewModel)viewModel);
        /// <summary>
        /// Last handler. A new row kind needs a method like this one, an entry in BindActions and a
        /// case in Create; without the entry, Bind throws NotImplementedException for that kind.
        /// </summary>
        private static void BindWellbeingLibraryCardViewHolder(RecyclerView.ViewHolder viewHolder, ElementViewModel viewModel) => ((ElementWellbeingLibraryCardViewHolder)viewHolder).BindViewHolder((ElementWellbeingLibraryCardViewModel)viewModel);
    }
}
