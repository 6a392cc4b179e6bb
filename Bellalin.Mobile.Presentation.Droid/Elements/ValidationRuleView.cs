/*
 * Shows one validation rule as an icon and a message. The icon, and optionally the visibility,
 * follow the rule's status as its view model reports changes. SetUp resets the row to the unknown
 * state, subscribes to status changes and sets the message. Every later change goes through
 * OnStatusChanged to SetAppearance.
 */
using Android.Content;
using Android.Widget;
using AndroidX.Core.Content;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ValidationRuleView : LinearLayout
    {
        private ImageView _icon;
        private TextView _label;
        private ValidationRuleViewModel _viewModel;

        public ValidationRuleView(Context context) : base(context) 
        {
            Initialize(context);
        }

        public void SetUp(ValidationRuleViewModel viewModel)
        {
            _viewModel = viewModel;

            // This call needs _viewModel assigned just above, because SetAppearance reads its
            // OnlyShowWhenInvalid flag. It also starts each binding from the unknown status.
            SetAppearance(ValidationStatus.Unknown);

            // Unsubscribing first keeps a single handler when the same view model is bound again.
            _viewModel.StatusChanged -= OnStatusChanged;
            _viewModel.StatusChanged += OnStatusChanged;

            _label.Text = _viewModel.Message;
        }

        private void OnStatusChanged(object sender, ValidationStatus e)
            => SetAppearance(e);

        private void SetAppearance(ValidationStatus status)
        {
            // A rule flagged OnlyShowWhenInvalid is shown only while it is invalid: Unknown or
            // Valid gives Gone, and Invalid gives Visible. A rule without the flag is always
            // visible.
            Visibility = _viewModel.OnlyShowWhenInvalid && status != ValidationStatus.Invalid 
                ? Android.Views.ViewStates.Gone 
                : Android.Views.ViewStates.Visible;

            // Valid and Invalid have their own icons. Every other status, including Unknown, uses
            // the unknown icon.
            var drawable = status switch
            {
                ValidationStatus.Valid => ContextCompat.GetDrawable(Context, Resource.Drawable.icon_validation_valid),
                ValidationStatus.Invalid => ContextCompat.GetDrawable(Context, Resource.Drawable.icon_validation_error),
                _ => ContextCompat.GetDrawable(Context, Resource.Drawable.icon_validation_unknown),
            };

            _icon.SetImageDrawable(drawable);
        }

        private void Initialize(Context context)
        {
            Inflate(context, Resource.Layout.validation_rule_view, this);

            _icon = FindViewById<ImageView>(Resource.Id.IconValidationRule);
            _label = FindViewById<TextView>(Resource.Id.LabelValidationRule);
        }
    }
}
