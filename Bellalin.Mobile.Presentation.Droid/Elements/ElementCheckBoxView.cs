/*
 * Pairs a checkbox with a links label and keeps the box in step with a view model's stored state.
 * SetUp copies the state into the box with the change handler detached. After that, each user
 * toggle flips the view model's state. SetMargins places the checkbox and pulls its start edge
 * inward by a small density-scaled amount.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementCheckBoxView : ConstraintLayout
    {
        /// <summary>
        /// In dp; SetMargins multiplies it by display density to get pixels.
        /// </summary>
        private const int CheckBoxDefaultPadding = 5;

        private readonly CheckBox _containerCheckBox;
        private readonly ElementLinksView _elementLinksView;

        /// <summary>
        /// Null until SetUp runs; the change handler is attached only there.
        /// </summary>
        private ElementCheckBoxViewModel _viewModel;

        public ElementCheckBoxView(Context context) : this(context, null)
        {
        }

        public ElementCheckBoxView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementCheckBoxView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0)
        {
        }

        public ElementCheckBoxView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, Resource.Layout.element_check_box_view, this);
            _containerCheckBox = FindViewById<CheckBox>(Resource.Id.CheckBoxOptIn);
            _elementLinksView = FindViewById<ElementLinksView>(Resource.Id.LabelLinks);
        }

        public void SetUp(ElementCheckBoxViewModel viewModel)
        {
            _viewModel = viewModel;
            // Detached while Checked is set, so this assignment does not fire the handler and flip
            // the view model's state back.
            _containerCheckBox.CheckedChange -= ElementLinks_OnCheckChanged;
            _containerCheckBox.Checked = viewModel.CheckBoxState;
            _elementLinksView.SetUp(viewModel.ElementLinksViewModel);
            // Attached again only after the state is in place, and only once, because the line
            // above always removes it first.
            _containerCheckBox.CheckedChange += ElementLinks_OnCheckChanged;
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_containerCheckBox.LayoutParameters is MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                // For a Left margin of 16 px at density 2 the start margin is 16 − 10 = 6 px; a
                // Left below the scaled padding gives a negative margin.
                layoutParams.MarginStart = margins.Left.GetValue() -
                                           (int)(Resources.DisplayMetrics.Density * CheckBoxDefaultPadding);
                layoutParams.MarginEnd = margins.Right.GetValue();
                _containerCheckBox.LayoutParameters = layoutParams;
            }
        }

        private void ElementLinks_OnCheckChanged(object sender, EventArgs e)
        {
            // Negates the view model's stored state instead of reading the checkbox, which works
            // because SetUp makes the two agree first.
            _viewModel?.SetCheckBoxState(!_viewModel.CheckBoxState);
        }
    }
}
