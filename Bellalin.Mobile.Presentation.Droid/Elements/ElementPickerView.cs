/*
 * Shows a spinner whose first row is the placeholder text, followed by the view model's options,
 * so a spinner position is always one more than the option index. SetUp builds the adapter,
 * restores the current selection and subscribes to selection and focus events. Picking a real
 * option that differs from the current one updates the view model, fires its input callback and
 * re-runs validation. Losing focus also re-runs validation. Validation toggles the spinner
 * background between standard and error drawables and shows or hides the error label.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    [global::Android.Runtime.Register("Bellalin.Mobile.Presentation.Droid.Elements.ElementPickerView")]
    public class ElementPickerView : FrameLayout
    {
        private ElementPickerViewModel? _viewModel;
        private readonly Spinner _inputPicker;
        private readonly ElementLinksView _labelErrorText;

        public ElementPickerView(Context context)
            : this(context, null)
        {
        }

        public ElementPickerView(Context context, IAttributeSet? attrs)
            : this(context, attrs, 0)
        {
        }

        public ElementPickerView(Context context, IAttributeSet? attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementPickerView(Context context, IAttributeSet? attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, Resource.Layout.element_picker_view, this);

            _inputPicker = FindViewById<Spinner>(Resource.Id.InputPicker)!;
            _labelErrorText = FindViewById<ElementLinksView>(Resource.Id.LabelErrorText)!;
        }

        public void SetUp(ElementPickerViewModel viewModel)
        {
            _viewModel = viewModel;

            // The adapter receives a copy of the options with the placeholder prepended, for
            // example ["Choose", "A", "B"] for options ["A", "B"].
            ArrayAdapter spinnerAdapter = new ElementPickerAdapter(
                            this.Context!,
                            Resource.Layout.element_picker_item_view,
                            this.CreateOptionsList());
            spinnerAdapter.SetDropDownViewResource(Resource.Layout.element_picker_drop_down_item_view);
            _inputPicker.Adapter = spinnerAdapter;

            if (_viewModel.CurrentSelection != null)
            {
                // A current selection missing from Options gives -1, and the spinner is left on
                // the placeholder.
                var selectedIndex = viewModel.Options.IndexOf(_viewModel.CurrentSelection);
                if (selectedIndex != -1)
                {
                    // Shifted by one past the placeholder row. Selecting "B" in ["A", "B"] sets
                    // position 2.
                    _inputPicker.SetSelection(selectedIndex + 1);
                }
            }

            _inputPicker.FocusChange -= InputPicker_FocusChange;
            _inputPicker.FocusChange += InputPicker_FocusChange;

            _inputPicker.ItemSelected -= InputPicker_ItemSelected;
            _inputPicker.ItemSelected += InputPicker_ItemSelected;
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_inputPicker?.LayoutParameters is MarginLayoutParams layout)
            {
                layout.TopMargin = margins.Top.GetValue();
                layout.BottomMargin = margins.Bottom.GetValue();
                layout.MarginStart = margins.Left.GetValue();
                layout.MarginEnd = margins.Right.GetValue();

                _inputPicker.LayoutParameters = layout;
            }
        }

        private IList<string> CreateOptionsList()
        {
            // A copy is made so inserting the placeholder does not change the view model's Options
            // list.
            var options = new List<string>(_viewModel!.Options);
            options.Insert(0, _viewModel.PlaceholderText!);
            return options;
        }

        private void InputPicker_ItemSelected(object? sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Only a real, changed selection goes through. Re-selecting the current item or
            // landing on the placeholder does not fire OnInput or validation.
            if (TryGetSelection(e.Position, out var selection))
            {
                _viewModel!.CurrentSelection = selection;
                _viewModel.OnInput?.Invoke(_viewModel!.DataContext, selection!);
                RefreshValidationState(selection);
            }
        }

        private void InputPicker_FocusChange(object? sender, FocusChangeEventArgs e)
        {
            if (!e.HasFocus)
            {
                // Validation on blur uses the stored selection, so leaving the spinner on the
                // placeholder shows the error state unless empty is allowed.
                RefreshValidationState(_viewModel!.CurrentSelection);
            }
        }

        private bool TryGetSelection(int position, out string? selection)
        {
            var changedState = false;
            selection = null;

            if (position > 0)
            {
                // Position 2 maps to Options[1]. Position 0 is the placeholder and leaves
                // selection null, so the method returns false.
                selection = _viewModel!.Options[position - 1];
                changedState = selection != _viewModel.CurrentSelection;
            }

            return changedState;
        }

        private void RefreshValidationState(string? selection)
        {
            var isEmptyAllowed = false;

            // An empty or null selection counts as valid only when the view model allows empty
            // values.
            if (_viewModel!.IsEmptyStringValid)
            {
                isEmptyAllowed = string.IsNullOrEmpty(selection);
            }

            // Item1 of the validation tuple decides validity. Without it, any non-empty selection
            // is valid.
            var isValid = _viewModel.ValidationFunction != null ? _viewModel.ValidationFunction.Item1(selection) || isEmptyAllowed : selection.IsNotNullOrEmpty() || isEmptyAllowed;

            if (isValid)
            {
                SetNormalState();
            }
            else
            {
                SetErrorState();
            }
        }

        private void SetErrorState()
        {
            var drawableId = Resource.Drawable.background_input_error;
            _inputPicker.SetBackgroundResource(drawableId);

            // The label is shown only when the tuple supplies error content. Otherwise only the
            // background signals the error.
            if (_viewModel!.ValidationFunction?.Item2 != null)
            {
                _labelErrorText.SetUp(_viewModel.ValidationFunction.Item2);
                _labelErrorText.Visibility = ViewStates.Visible;
            }
        }

        private void SetNormalState()
        {
            var drawableId = Resource.Drawable.background_input_standard;
            _inputPicker.SetBackgroundResource(drawableId);
            _labelErrorText.Visibility = ViewStates.Gone;

            // The label content is refreshed even while it is hidden, so it is ready if an error
            // appears later.
            if (_viewModel!.ValidationFunction?.Item2 != null)
            {
                _labelErrorText.SetUp(_viewModel.ValidationFunction.Item2);
            }
        }
    }
}
