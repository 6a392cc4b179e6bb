/*
 * Models a titled section that holds nested elements and can be shown or hidden. Visibility starts
 * from the constructor argument, true by default, and SetVisibility both stores the new value and
 * forwards it to the callback in ElementExpandableToggleVisibilityAction, which a listener
 * attaches after construction.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Elements
{
    public sealed class ElementExpandableViewModel : ElementViewModel
    {
        public string Title { get; }
        public string Subtitle { get; }
        /// <summary>
        /// Null when the caller passes no elements, so readers must check before iterating.
        /// </summary>
        public IList<ElementViewModel> InternalElements { get; }
        public bool ShowArrow { get; }
        public string HexColor { get; }
        public Action<string> OnClick { get; }
        public ElementActionChipViewModel ChipViewModel { get; }
        public bool IsCardDesign { get; }
        public ElementMargins? ElementMargins { get; set; }
        /// <summary>
        /// Null until assigned; in that case SetVisibility only records the value.
        /// </summary>
        public Action<bool> ElementExpandableToggleVisibilityAction { get; set; }

        public bool IsVisible { get; private set; }

        public ElementExpandableViewModel(
            string title,
            string subtitle,
            IList<ElementViewModel> internalElements = null,
            string hexColor = null,
            Action<string> onClick = null,
            bool isVisible = true,
            bool showArrow = true,
            ElementActionChipViewModel chipViewModel = null,
            ElementMargins? elementMargins = null,
            bool isCardDesign = false)
        {
            Title = title;
            Subtitle = subtitle;
            InternalElements = internalElements;
            HexColor = hexColor;
            OnClick = onClick;
            IsVisible = isVisible;
            ShowArrow = showArrow;
            ChipViewModel = chipViewModel;
            ElementMargins = elementMargins;
            IsCardDesign = isCardDesign;
        }

        public void SetVisibility(bool visible)
        {
            IsVisible = visible;
            // IsVisible is updated first, so the callback already reads the new state.
            ElementExpandableToggleVisibilityAction?.Invoke(visible);
        }
    }
}
