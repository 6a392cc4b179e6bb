/*
 * Feeds a RecyclerView from a list of element view models, pairing each with a view type so rows
 * of different kinds get matching holders. UpdateData rebuilds the whole pair list and refreshes
 * every row, while UpdateElement, InsertElement and RemoveElement change one entry and send the
 * matching single-row notification. Creating and binding holders is handed to the injected
 * factory. GetItemViewType returns the pair's type as an int, RecyclerView passes that int back to
 * OnCreateViewHolder, and OnBindViewHolder gives the factory the view model at that position. The
 * pair list is the only changing state, and every position RecyclerView uses is an index into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.RecyclerView.Widget;
using AUP = Bellalin.Mobile.Presentation.Elements;
using AUPD = Bellalin.Mobile.Presentation.Elements.Details;
using AUPN = Bellalin.Mobile.Presentation.Elements.Notification;
using AUPS = Bellalin.Mobile.Presentation.Elements.SelectionCards;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    /// <summary>
    /// Each entry keeps its view type next to its view model, so the type is worked out once when
    /// the entry is added, not each time RecyclerView asks for it.
    /// </summary>
    public class ElementBasedAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Ordered pairs of view type and view model, where a row's position is its index here. It
        /// starts as an empty List so ItemCount is zero before the first UpdateData. It stays a
        /// List because GenerateTypedList ends in ToList, so Insert and RemoveAt follow List rules.
        /// </summary>
        private IList<Tuple<ElementViewType, AUP.ElementViewModel>> _typedElementData = new List<Tuple<ElementViewType, AUP.ElementViewModel>>();
        private readonly Android.Content.Context _context;
        private readonly IElementViewHolderFactory _elementViewHolderFactory;

        /// <summary>
        /// RecyclerView uses this count to bound the positions it passes to the other overrides, so
        /// it has to change in step with every notification sent below.
        /// </summary>
        public override int ItemCount => _typedElementData.Count;

        public ElementBasedAdapter(Android.Content.Context context, IElementViewHolderFactory elementViewHolderFactory)
        {
            _context = context;
            _elementViewHolderFactory = elementViewHolderFactory;
        }

        /// <summary>
        /// RecyclerView calls this with a holder made for GetItemViewType(position), so the factory
        /// gets a holder whose kind matches the view model it binds. Only the view model, Item2, is
        /// passed on, because the holder already implies the type.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var element = _typedElementData[position];

            _elementViewHolderFactory.Bind(holder, element.Item2);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            // viewType is the int produced by GetItemViewType, so casting it back gives the same
            // ElementViewType. The factory builds the holder with the context given to the
            // constructor.
            return _elementViewHolderFactory.Create((ElementViewType)viewType, parent, _context);
        }

        /// <summary>
        /// RecyclerView reuses holders only among items that report the same value here, so view
        /// models mapped to the same ElementViewType share holders.
        /// </summary>
        public override int GetItemViewType(int position) => (int)_typedElementData[position].Item1;

        public void UpdateData(IList<AUP.ElementViewModel> elements)
        {
            // Builds a fresh pair list from the caller's list instead of keeping that list, so
            // later changes to the caller's list are not seen until the next call. If an element
            // is unsupported, the exception is thrown before the field is reassigned, so the old
            // data stays in place.
            _typedElementData = GenerateTypedList(elements);

            // Nothing says which rows changed, so every visible row is treated as changed and
            // rebound.
            NotifyDataSetChanged();
        }

        public void UpdateElement(AUP.ElementViewModel elementViewModel)
        {
            // Finds the row by the view model object itself, so the caller must pass the same
            // object it supplied earlier. An element that is not in the list is ignored.
            var elementIndex = GetIndexOf(elementViewModel);

            if (elementIndex == -1)
            {
                return;
            }

            // The pair is rebuilt rather than reused, so the view type is worked out again from
            // the object's runtime type.
            _typedElementData[elementIndex] = GenerateTypedViewModel(elementViewModel);
            // Only this row is rebound, and its position does not change.
            NotifyItemChanged(elementIndex);
        }

        public void InsertElement(AUP.ElementViewModel viewModel, int index)
        {
            // index can run from 0 to ItemCount inclusive, and inserting at ItemCount appends. For
            // example, with 3 rows, index 3 adds a fourth row at the end. Outside that range
            // List.Insert throws ArgumentOutOfRangeException and no notification is sent.
            _typedElementData.Insert(index, GenerateTypedViewModel(viewModel));
            // The notification comes after the list change so that RecyclerView sees the new count
            // when it moves later rows down by one.
            NotifyItemInserted(index);
        }

        public void RemoveElement(AUP.ElementViewModel elementViewModel)
        {
            // The lookup is by the same object, so removing an element that was never added, or
            // was already removed, does nothing.
            var elementIndex = GetIndexOf(elementViewModel);

            if (elementIndex == -1)
            {
                return;
            }

            _typedElementData.RemoveAt(elementIndex);
            // Rows after elementIndex move up by one, and RecyclerView is told of this single
            // removal.
            NotifyItemRemoved(elementIndex);
        }

        private IList<Tuple<ElementViewType, AUP.ElementViewModel>> GenerateTypedList(IList<AUP.ElementViewModel> elements)
        {
            // Maps the elements in input order, so positions match the caller's list one for one.
            // An empty input gives an empty list and zero rows.
            return elements
                .Select(GenerateTypedViewModel)
                .ToList();
        }

        private Tuple<ElementViewType, AUP.ElementViewModel> GenerateTypedViewModel(AUP.ElementViewModel element)
        {
            // A pattern switch takes the first case whose type matches. If one view model class
            // derives from another listed here, the derived case has to come before its base, or
            // it will never be reached. A new element kind needs a case here and an
            // ElementViewType that the factory is then asked to create.
            switch (element)
            {
                case AUPD.ElementDetailsActionViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.DetailsAction, element);

                case AUP.ElementActionViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Action, element);

                case AUP.ElementActionChipViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ActionChip, element);

                case AUP.ElementAdyenCardDetailsViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.AdyenCardPayment, element);

                case AUP.ElementBeneficiaryViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Beneficiary, element);

                case AUP.ElementBulletedListViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.BulletedList, element);

                case AUP.ElementCheckBoxViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.CheckBox, element);

                case AUP.ElementColoredEdgeContainerViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ColoredEdgeContainer, element);

                case AUP.ElementConfirmableTextViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ConfirmableText, element);

                case AUP.ElementContextualInfoViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ContextualInfo, element);

                // Notification view models are shown with the ContextualStatus row type.
                case AUP.ElementContextualNotificationViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ContextualStatus, element);

                case AUP.ElementContextualStatusLabelViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ContextualStatusLabel, element);

                case AUP.ElementDataLookupViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.DataLookup, element);

                case AUP.ElementDateInputViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.DateInput, element);

                case AUP.ElementDeviceViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Device, element);

                case AUP.ElementDividerViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Divider, element);

                case AUP.ElementEditableValueViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.EditableValue, element);

                case AUP.ElementExpandableViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Expandable, element);

                case AUP.ElementFreeTextInputViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.FreeTextInput, element);

                case AUP.ElementHorizontalActionBarViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.HorizontalActionBar, element);

                case AUP.ElementImageViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Image, element);

                case AUP.ElementImageTextViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ImageText, element);

                case AUP.ElementInputFormActionViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.InputFormAction, element);

                case AUP.ElementInteractiveTextInputViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.InputInteractiveText, element);

                case AUP.ElementLargeActionViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.LargeAction, element);

                case AUP.ElementLargeActionSelectorViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.LargeActionSelector, element);

                case AUP.ElementLargeActionWithAnimationViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.LargeActionWithAnimation, element);

                case AUP.ElementLargeActionWithImageViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.LargeActionWithImage, element);

                case AUP.ElementLinksViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Links, element);

                case AUP.ElementLinksWithLeadingImageViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.LinksWithLeadingImage, element);

                case AUP.ElementLinkWithIconViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.LinkWithIcon, element);

                case AUP.ElementListSelectableViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ListSelectable, element);

                case AUPN.ElementNotificationPanelViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.NotificationPanel, element);

                case AUP.ElementPercentageInputViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.PercentageInput, element);

                case AUP.ElementPickerViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Picker, element);

                case AUP.ElementPickerWithTextAndIconViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.PickerWithTextAndIcon, element);

                case AUP.ElementPreferenceActionViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.PreferenceAction, element);

                case AUP.ElementPrioritizedTitleValueViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.PrioritizedTitleValue, element);

                case AUP.ElementProductHeaderViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ProductHeader, element);

                case AUP.ElementProductPremiumViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ProductPremium, element);

                case AUP.ElementProgressViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Progress, element);

                case AUP.ElementProgressIndicatorViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.ProgressIndicator, element);

                case AUPS.ElementRadioButtonSelectionCardViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.RadioButtonSelectionCard, element);

                case AUPS.ElementRadioButtonSelectionCardGroupViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.RadioButtonSelectionCardGroup, element);

                case AUP.ElementRoundelViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Roundel, element);

                case AUP.ElementSearchInputViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.SearchInput, element);

                case AUP.ElementSegmentedControlViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.SegmentedControl, element);

                case AUP.ElementSelectableLargeIconViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.SelectableLargeIcon, element);

                case AUP.ElementSelectableListItemViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.SelectableListItem, element);

                case AUP.ElementStatableListViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.StatableListView, element);

                case AUP.ElementStepCounterViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.StepCounter, element);

                case AUP.ElementStepOverviewViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.StepOverview, element);

                case AUP.ElementSwitchInputViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.SwitchInput, element);

                case AUP.ElementTextViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Text, element);

                case AUP.ElementTextActionViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.TextAction, element);

                case AUP.ElementTextInputViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.TextInput, element);

                case AUP.ElementTextWithLeadingImageViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.TextWithLeadingImage, element);

                case AUP.ElementTimelineViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Timeline, element);

                case AUP.ElementTitlePillViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.TitlePill, element);

                case AUPD.ElementTitleValueViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.TitleValue, element);

                case AUPD.ElementTitleValuePairViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.TitleValuePair, element);

                case AUP.ElementTitleValueWithActionViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.TitleValueWithAction, element);

                case AUP.ElementWellbeingLibraryCardViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.WellbeingLibraryCard, element);

                case AUP.ElementUndoViewModel _:
                    return new Tuple<ElementViewType, AUP.ElementViewModel>(ElementViewType.Undo, element);

                // Anything not matched above throws, so an element type with no case here makes
                // UpdateData, UpdateElement or InsertElement throw when it appears. The message
                // carries the runtime type name.
                default:
                    throw new ArgumentException($"Unsupported element encountered: {element.GetType().Name}");
            }
        }

        private int GetIndexOf(AUP.ElementViewModel elementViewModel)
        {
            // Compares with ==, which is reference equality unless the view model class overloads
            // the operator. The first matching pair wins, so if the same object appears twice,
            // only its first row is found.
            var typedViewModel = _typedElementData.FirstOrDefault(e => e.Item2 == elementViewModel);
            // When nothing matches, FirstOrDefault gives null, and every stored pair is non-null,
            // so IndexOf(null) returns -1, the not-found value the callers check. Otherwise
            // IndexOf returns that pair's position; for example, a match in the third row gives 2.
            return _typedElementData.IndexOf(typedViewModel);
        }
    }
}
