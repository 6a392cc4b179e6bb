/*
 * Builds a row of equal-width buttons, one per option in an ElementPickerViewModel, and keeps
 * exactly one selected after a click. SetUp creates the buttons, marks the one that matches
 * CurrentSelection, and keeps each in _options so ChangeSelection can clear the others. A click
 * updates the selected state, writes the button's text back to CurrentSelection and passes it with
 * DataContext to the model's OnInput callback.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementHorizontalButtonPickerView : LinearLayout
    {
        private ElementPickerViewModel _viewModel;
        private readonly IList<Button> _options = new List<Button>();

        public ElementHorizontalButtonPickerView(Context context)
            : base(context)
        {
            Initialize();
        }

        public ElementHorizontalButtonPickerView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public void SetUp(Context context, ElementPickerViewModel viewModel)
        {
            _viewModel = viewModel;
            // Width 0 with weight 1 splits the row evenly; with three options each button gets a
            // third of the width. All buttons share this one parameters object.
            var buttonParams = new LayoutParams(0, LayoutParams.WrapContent) { Weight = 1 };

            foreach (var option in viewModel.Options)
            {
                var button = new Button(context) { Text = option, LayoutParameters = buttonParams };
                button.SetBackgroundResource(Resource.Drawable.button_horizontal_selector);
                button.Click -= Option_Click;
                button.Click += Option_Click;

                // The match ignores case under the current culture, so a stored "yes" selects a
                // button labelled "Yes".
                if (string.Equals(option, viewModel.CurrentSelection, StringComparison.CurrentCultureIgnoreCase))
                {
                    button.Selected = true;
                }

                // Each option adds one new button to both _options and this layout.
                _options.Add(button);
                AddView(button);
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            // Replaces the parameters with new full-width, wrap-height LinearLayout parameters
            // that carry the requested margins.
            var newLayoutParams = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent)
            {
                TopMargin = margins.Top.GetValue(),
                BottomMargin = margins.Bottom.GetValue(),
                MarginStart = margins.Left.GetValue(),
                MarginEnd = margins.Right.GetValue()
            };

            LayoutParameters = newLayoutParams;
            Invalidate();
        }

        private void Option_Click(object sender, EventArgs e)
        {
            var selectedButton = sender as Button;
            ChangeSelection(selectedButton);
            _viewModel.CurrentSelection = selectedButton?.Text;
            _viewModel.OnInput?.Invoke(_viewModel.DataContext, _viewModel.CurrentSelection);
        }

        private void ChangeSelection(Button selectedButton)
        {
            selectedButton.Selected = true;
            foreach (var button in _options)
            {
                // Only the clicked button keeps Selected set; every other button in _options is
                // cleared.
                button.Selected = button == selectedButton;
            }
        }

        private void Initialize()
        {
            LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            Orientation = Orientation.Horizontal;
        }
    }
}
