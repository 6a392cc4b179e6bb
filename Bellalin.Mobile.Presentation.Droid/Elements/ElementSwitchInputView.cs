/*
 * Shows a switch with optional title and description labels taken from a switch view model, and
 * passes user toggles back through the model's OnInput callback. Initialize inflates the layout
 * and looks up the three child views, so SetUp and SetMargins depend on the constructors having
 * run it. SetUp copies values from the model into the views and keeps the change handler detached
 * while it sets the initial checked state.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementSwitchInputView : ConstraintLayout
    {
        private SwitchCompat _switch;
        
        private TextView _labelTitle;
        private TextView _labelDescription;

        private ElementSwitchInputViewModel _viewModel;

        public ElementSwitchInputView(Context context) : base(context)
        {
            Initialize(context);
        }
        
        public ElementSwitchInputView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public void SetUp(ElementSwitchInputViewModel viewModel)
        {
            _viewModel = viewModel;

            _switch.Text = _viewModel.Text;
            // The handler is detached so that assigning Checked in code does not call OnInput.
            // Removing it before adding it also leaves a single subscription when SetUp runs
            // again.
            _switch.CheckedChange -= SwitchInput_CheckedChange;
            // CachedState takes precedence, then SwitchState, then false; for example, a null
            // CachedState and a true SwitchState give a checked switch.
            _switch.Checked = viewModel.CachedState ?? viewModel.SwitchState ?? false;
            _switch.CheckedChange += SwitchInput_CheckedChange;
            _switch.ContentDescription = $"Switch {viewModel.DataContext}";

            // A null value hides the label with Gone, so it takes no layout space, while an empty
            // string still leaves it visible.
            if (_viewModel.AdditionalInfoTitle != null)
            {
                _labelTitle.Text = _viewModel.AdditionalInfoTitle;
                _labelTitle.Visibility = ViewStates.Visible;
            }
            else
            {
                _labelTitle.Visibility = ViewStates.Gone;
            }

            if (_viewModel.AdditionalInfoDescription != null)
            {
                _labelDescription.Text = _viewModel.AdditionalInfoDescription;
                _labelDescription.Visibility = ViewStates.Visible;
            }
            else
            {
                _labelDescription.Visibility = ViewStates.Gone;
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            // If the switch's params are not margin-capable, the margins are silently ignored.
            var layoutParams = _switch.LayoutParameters as MarginLayoutParams;

            if (layoutParams != null)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _switch.LayoutParameters = layoutParams;
            }
        }

        private void Initialize(Context context)
        {
            // The inflated views become children of this view, which lets FindViewById on this
            // view find them.
            Inflate(context, Resource.Layout.element_switch_input, this);
            _switch = FindViewById<SwitchCompat>(Resource.Id.SwitchItem);
            _labelTitle = FindViewById<TextView>(Resource.Id.LabelTitle);
            _labelDescription = FindViewById<TextView>(Resource.Id.LabelDescription);
        }

        private void SwitchInput_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // OnInput receives the view model and the new checked state, and nothing runs if it is
            // null. The handler returns without waiting for the returned task.
            _viewModel.OnInput?.Invoke(_viewModel, _switch.Checked).ConfigureAwait(false);
        }
    }
}
