/*
 * Builds a phone number input with a country dial-code picker, bound to an
 * ElementTelephoneInputViewModel whose Options are (name, dial code) pairs. The constructor
 * inflates the layout and caches the children. SetUp fills the picker from Options, preselects the
 * saved country, sets the number and its mask, and subscribes to the picker, the text field, the
 * label click and error changes. Picking a country or typing writes back to the view model, raises
 * its callbacks and clears any error shown. ErrorTextChanged either shows the error label, error
 * background and trailing icon, or clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
	public class ElementTelephoneInputView : ConstraintLayout
	{
		private const string IconError = "icon_error";

		private ElementTelephoneInputViewModel _viewModel;

		private readonly ConstraintLayout _elementTelephoneInputLayout;
		private readonly View _backgroundView;
		private readonly Spinner _internationalDialingCodePicker;
		private readonly TextView _labelInternationalDialingCode;
		private readonly EditText _inputTelephoneNumber;
		private readonly TextView _labelErrorText;

		public ElementTelephoneInputView(Context context)
			: this(context, null)
		{
		}

		public ElementTelephoneInputView(Context context, IAttributeSet attrs)
			: this(context, attrs, 0)
		{
		}

		public ElementTelephoneInputView(Context context, IAttributeSet attrs, int defStyleAttr)
			: base(context, attrs, defStyleAttr)
		{
			Inflate(Context, Resource.Layout.element_telephone_input_view, this);

			_elementTelephoneInputLayout = FindViewById<ConstraintLayout>(Resource.Id.ElementTelephoneInputLayout);
			_backgroundView = FindViewById<View>(Resource.Id.BackgroundView);
			_internationalDialingCodePicker = FindViewById<Spinner>(Resource.Id.InternationalDialingCodePicker);
			_labelInternationalDialingCode = FindViewById<TextView>(Resource.Id.LabelInternationalDialingCode);
			_inputTelephoneNumber = FindViewById<EditText>(Resource.Id.InputTelephoneNumber);
			_labelErrorText = FindViewById<TextView>(Resource.Id.LabelErrorText);
		}

		public void SetUp(ElementTelephoneInputViewModel viewModel)
		{
			_viewModel = viewModel;

			// The adapter's items follow the order of Options, so a picker position is also an
			// index into Options, as TryGetSelection assumes.
			var selectionAdapter = new ElementPickerAdapter(Context, Resource.Layout.element_picker_item_view, CreateOptionsList());
			selectionAdapter.SetDropDownViewResource(Resource.Layout.element_picker_drop_down_item_view);
			_internationalDialingCodePicker.Adapter = selectionAdapter;

			if (_viewModel.SelectedCountryName.IsNotNullOrEmpty())
			{
				// FirstOrDefault yields an empty pair if the selected name is absent, so the -1
				// check below skips the selection in that case.
				var (_, countryDialCode) = viewModel.Options.FirstOrDefault(x => x.Item1 == _viewModel.SelectedCountryName);
				int selectedItemIndex = viewModel.Options.IndexOf((_viewModel.SelectedCountryName, countryDialCode));

				if (selectedItemIndex != -1)
				{
					_internationalDialingCodePicker.SetSelection(selectedItemIndex);
				}
			}

			_inputTelephoneNumber.Text = _viewModel.Text;
			_inputTelephoneNumber.ConfigureInputMaskType(_viewModel.InputMaskType);

			_internationalDialingCodePicker.ItemSelected -= InputPicker_ItemSelected;
			_internationalDialingCodePicker.ItemSelected += InputPicker_ItemSelected;

			_inputTelephoneNumber.TextChanged -= EditText_TextChange;
			_inputTelephoneNumber.TextChanged += EditText_TextChange;

			// Tapping the dial-code label opens the picker.
			_labelInternationalDialingCode.Click += (s, a) => _internationalDialingCodePicker.PerformClick();

			viewModel.ErrorTextChanged -= ErrorText_Changed;
			viewModel.ErrorTextChanged += ErrorText_Changed;
		}

		public void SetMargins(ElementMargins margins)
		{
			if (_elementTelephoneInputLayout.LayoutParameters is ViewGroup.MarginLayoutParams layout)
			{
				layout.TopMargin = margins.Top.GetValue();
				layout.BottomMargin = margins.Bottom.GetValue();
				layout.MarginStart = margins.Left.GetValue();
				layout.MarginEnd = margins.Right.GetValue();

				_elementTelephoneInputLayout.LayoutParameters = layout;
			}
		}

		/// <summary>
		/// Formats each option as dial code, dash, name. For example, ("Norway", "+47") becomes
		/// "+47 - Norway".
		/// </summary>
		private IList<string> CreateOptionsList() => _viewModel.Options.Select(x => $"{x.Item2} - {x.Item1}").ToList();

		private void InputPicker_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			if (TryGetSelection(e.Position, out var selection))
			{
				// The label shows only the dial code, while the view model keeps the country name.
				_labelInternationalDialingCode.Text = selection.Item2;
				_viewModel.SelectedCountryName = selection.Item1;

				_viewModel.OnSelectedCountryNameSelected?.Invoke(_viewModel.SelectedCountryName);
			}

			// Runs even for an invalid position, so any selection event removes the error display.
			ClearErrorState();
		}

		private void EditText_TextChange(object sender, TextChangedEventArgs e)
		{
			// Only a real difference is stored and reported through OnPhoneNumberInput; equal text
			// just clears the error.
			if (_viewModel.Text != _inputTelephoneNumber.Text)
			{
				_viewModel.Text = _inputTelephoneNumber.Text;

				_viewModel.OnPhoneNumberInput?.Invoke(_inputTelephoneNumber.Text);
			}

			ClearErrorState();
		}

		/// <summary>
		/// A negative position, which the picker reports when nothing is selected, returns false
		/// with a (null, null) selection.
		/// </summary>
		private bool TryGetSelection(int position, out (string Name, string DialCode) selection)
		{
			bool result = false;

			selection = (null, null);

			if (position >= 0)
			{
				selection = _viewModel.Options[position];
				result = true;
			}

			return result;
		}

		private void ErrorText_Changed(object sender, string errorText)
		{
			// A null or empty error resets the view to its normal state instead of showing an
			// empty message.
			if (errorText.IsNullOrEmpty())
			{
				ClearErrorState();

				return;
			}

			_labelErrorText.Text = errorText;
			_labelErrorText.Visibility = ViewStates.Visible;
			_backgroundView.SetBackgroundResource(Resource.Drawable.background_input_error);

			// The error label and background are shown even when the icon_error drawable cannot be
			// found; only the trailing icon depends on it.
			if (Resources.TryGetDrawableByName(Context, IconError, out var trailingIcon))
			{
				_inputTelephoneNumber.SetCompoundDrawablesWithIntrinsicBounds(null, null, trailingIcon, null);
			}
		}

		private void ClearErrorState()
		{
			_labelErrorText.Text = string.Empty;
			_labelErrorText.Visibility = ViewStates.Gone;
			_backgroundView.SetBackgroundResource(Resource.Drawable.background_input_standard);

			// All four drawable slots are cleared, since this field sets no leading icon.
			_inputTelephoneNumber.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
		}
	}
}
