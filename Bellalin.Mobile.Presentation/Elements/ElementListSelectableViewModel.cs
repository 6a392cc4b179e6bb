/*
 * A selectable list row whose identity is its text. FlipIsSelectedState toggles IsSelected and
 * then hands the row to OnSelected, so the callback sees the new state; setting IsSelected
 * directly raises nothing.
 */
using System;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementListSelectableViewModel : ElementViewModel
    {
        public string Text { get; }
        public Action<ElementListSelectableViewModel> OnSelected { get; set; }
        public bool IsSelected { get; set; }
        public bool ShowDivider { get; set; }
        public bool IsFirstItem { get; set; }
        public bool IsLastItem { get; set; }
        public bool ShowSelectedIndicator { get; }
        public bool WrapText { get; }

        public ElementListSelectableViewModel(
            string text,
            bool showDivider = true,
            bool showSelectedIndicator = true,
            bool wrapText = true)
        {
            Text = text;
            ShowDivider = showDivider;
            ShowSelectedIndicator = showSelectedIndicator;
            WrapText = wrapText;
        }

        public override bool Equals(object otherObject)
        {
            var output = false;
            if (otherObject is ElementListSelectableViewModel otherViewModel)
            {
                // The comparison ignores case under the invariant culture, so rows reading "Yes"
                // and "YES" are equal; any object that is not this type is unequal.
                output = Text.Equals(otherViewModel.Text, StringComparison.InvariantCultureIgnoreCase);
            }
            return output;
        }

        public override int GetHashCode() => StringComparer.CurrentCultureIgnoreCase.GetHashCode(Text);

        public void FlipIsSelectedState()
        {
            IsSelected = !IsSelected;
            // OnSelected is settable and may be null, in which case only the flag changes.
            OnSelected?.Invoke(this);
        }
    }
}
