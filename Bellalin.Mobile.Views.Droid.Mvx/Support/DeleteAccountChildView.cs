/*
 * Builds the delete-account call request form: fixed headings come from DeleteAccountStrings, and
 * a telephone input, a segmented preferred-time choice, a free-text preferred-time input and a
 * submit action are bound to child view models. The segmented control's SelectedIndex is also
 * watched, so the preferred-time header and input are shown only while the first segment is
 * selected. SetUp must follow construction, since it relies on the views the constructor looks up.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Support;

namespace Bellalin.Mobile.Views.Droid.Mvx.Support
{
    public class DeleteAccountChildView : FrameLayout
    {
        /// <summary>
        /// Segment index whose selection shows the preferred-time detail input; any other index
        /// hides it.
        /// </summary>
        private const int PreferredTimeIndicatorPositiveIndex = 0;

        /// <summary>
        /// All views are found once in the constructor from the inflated layout.
        /// </summary>
        private readonly TextView _labelDeleteAccountHeader;
        private readonly TextView _labelDeleteAccountInformation;
        private readonly TextView _labelTelephoneNumberHeader;
        private readonly ElementTelephoneInputView _inputTelephoneNumber;
        private readonly TextView _labelPreferredTimeIndicatorHeader;
        private readonly TextView _labelPreferredTimeIndicatorDescription;
        private readonly ElementSegmentedControlView _inputPreferredTimeIndicator;
        private readonly TextView _labelPreferredTimeHeader;
        private readonly ElementFreeTextInputView _inputPreferredTime;
        private readonly ElementActionView _buttonSubmit;

        /// <summary>
        /// attrs defaults to null so the view can be created from code, and both style arguments
        /// become zero.
        /// </summary>
        public DeleteAccountChildView(Context context, IAttributeSet attrs = null)
            : this(context, attrs, 0, 0) { }

        public DeleteAccountChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes = 0)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // The layout is inflated into this view first, so the lookups below find its children.
            Inflate(context, Resource.Layout.delete_account_child_view, this);

            _labelDeleteAccountHeader = FindViewById<TextView>(Resource.Id.LabelDeleteAccountHeader);
            _labelDeleteAccountInformation = FindViewById<TextView>(Resource.Id.LabelDeleteAccountInformation);

            _labelTelephoneNumberHeader = FindViewById<TextView>(Resource.Id.LabelTelephoneNumberHeader);
            _inputTelephoneNumber = FindViewById<ElementTelephoneInputView>(Resource.Id.InputTelephoneInputView);

            _labelPreferredTimeIndicatorHeader = FindViewById<TextView>(Resource.Id.LabelPreferredTimeIndicatorHeader);
            _labelPreferredTimeIndicatorDescription = FindViewById<TextView>(Resource.Id.LabelPreferredTimeIndicatorDescription);
            _inputPreferredTimeIndicator = FindViewById<ElementSegmentedControlView>(Resource.Id.InputPreferredTimeIndicator);

            _labelPreferredTimeHeader = FindViewById<TextView>(Resource.Id.LabelPreferredTimeHeader);
            _inputPreferredTime = FindViewById<ElementFreeTextInputView>(Resource.Id.InputPreferredTimeDetail);

            _buttonSubmit = FindViewById<ElementActionView>(Resource.Id.ButtonSubmit);
        }

        public void SetUp(IDeleteAccountChildViewModel childViewModel, IBindingBuilder bindingBuilder, IBinder binder)
        {
            // The labels get fixed texts from DeleteAccountStrings here; only the input and action
            // views are bound to the view model.
            _labelDeleteAccountHeader.Text = ViewModels.Resources.Support.DeleteAccountStrings.CallRequestTitle;
            _labelDeleteAccountInformation.Text = ViewModels.Resources.Support.DeleteAccountStrings.CallRequestDetail;
            _labelTelephoneNumberHeader.Text = ViewModels.Resources.Support.DeleteAccountStrings.PhoneNumberTitle;
            _labelPreferredTimeIndicatorHeader.Text = ViewModels.Resources.Support.DeleteAccountStrings.PreferredTimeButtonTitle;
            _labelPreferredTimeIndicatorDescription.Text = ViewModels.Resources.Support.DeleteAccountStrings.PreferredTimeButtonDetail;
            _labelPreferredTimeHeader.Text = ViewModels.Resources.Support.DeleteAccountStrings.PreferredTimeDetail;

            // The segmented control is given its view model directly, before the binding chain for
            // the same view model below.
            _inputPreferredTimeIndicator.SetUp(childViewModel.PreferredTimeIndicatorViewModel);

            // Each chain names the view and view-model types, the view field and the child view
            // model by expression, and finishes with Apply.
            bindingBuilder
                .Using<ElementTelephoneInputView, IDeleteAccountChildViewModel>()
                .Bind(_inputTelephoneNumber)
                .To(childViewModel, vm => vm.TelephoneInputViewModel)
                .Apply();

            bindingBuilder
                .Using<ElementSegmentedControlView, IDeleteAccountChildViewModel>()
                .Bind(_inputPreferredTimeIndicator)
                .To(childViewModel, vm => vm.PreferredTimeIndicatorViewModel)
                .Apply();

            bindingBuilder
                .Using<ElementFreeTextInputView, IDeleteAccountChildViewModel>()
                .Bind(_inputPreferredTime)
                .To(childViewModel, vm => vm.PreferredTimeDetailInputViewModel)
                .Apply();

            bindingBuilder
                .Using<ElementActionView, IDeleteAccountChildViewModel>()
                .Bind(_buttonSubmit)
                .To(childViewModel, vm => vm.SubmitActionViewModel)
                .Apply();

            // Links SelectedIndex of the segmented control's view model to
            // SetPreferredTimeInputVisibility, so a change of selection decides again which
            // preferred-time views are shown.
            binder.BindPropertyToAction(new ViewModels.Binding.PropertyToActionBindingDescription<ElementSegmentedControlViewModel, int>
            {
                Action = SetPreferredTimeInputVisibility,
                SourceObject = childViewModel.PreferredTimeIndicatorViewModel,
                SourcePropertyExpression = x => x.SelectedIndex
            });
        }

        private void SetPreferredTimeInputVisibility(int index)
        {
            // Index 0 shows the header and the input; index 1, for example, sets both to Gone,
            // which also frees their layout space, unlike Invisible.
            if (index == PreferredTimeIndicatorPositiveIndex)
            {
                _labelPreferredTimeHeader.Visibility = ViewStates.Visible;
                _inputPreferredTime.Visibility = ViewStates.Visible;
            }
            else
            {
                _labelPreferredTimeHeader.Visibility = ViewStates.Gone;
                _inputPreferredTime.Visibility = ViewStates.Gone;
            }
        }
    }
}
