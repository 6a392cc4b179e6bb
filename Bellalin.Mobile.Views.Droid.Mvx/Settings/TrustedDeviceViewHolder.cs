/*
 * Fills one trusted-device row from its item view model: an icon resolved by drawable name, the
 * title and subtitle, a country code and a last-login label that are each shown or collapsed by a
 * flag, a this-device marker, and a remove action. Views are found once in the constructor and
 * rewritten on every bind, because the adapter reuses holders for different devices.
 */
using Android.Content;
using Android.Views;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Settings;
using TextView = Android.Widget.TextView;

namespace Bellalin.Mobile.Views.Droid.Mvx.Settings
{
    public class TrustedDeviceViewHolder : BaseViewHolder<TrustedDeviceListItemViewModel>
    {
        private TrustedDeviceListItemViewModel _viewModel;
        /// <summary>
        /// Used only to resolve the device icon by name in BindViewHolder.
        /// </summary>
        private readonly Context _context;
        private readonly Android.Widget.ImageView _deviceTypeImageView;
        private readonly TextView _titleLabel;
        private readonly TextView _subtitleLabel;
        private readonly TextView _countryCodeLabel;
        private readonly TextView _lastLoginLabel;
        private readonly TextView _thisDeviceLabel;
        private readonly ElementActionView _removeActionView;

        public TrustedDeviceViewHolder(View view, Context context) : base(view)
        {
            _context = context;

            _deviceTypeImageView = view.FindViewById<Android.Widget.ImageView>(Resource.Id.DeviceTypeImageView);
            _titleLabel = view.FindViewById<TextView>(Resource.Id.TitleLabel);
            _subtitleLabel = view.FindViewById<TextView>(Resource.Id.SubtitleLabel);
            _countryCodeLabel = view.FindViewById<TextView>(Resource.Id.CountryCodeLabel);
            _lastLoginLabel = view.FindViewById<TextView>(Resource.Id.LastLoginLabel);
            _thisDeviceLabel = view.FindViewById<TextView>(Resource.Id.ThisDeviceLabel);
            _removeActionView = view.FindViewById<ElementActionView>(Resource.Id.RemoveActionView);
        }

        public override void BindViewHolder(TrustedDeviceListItemViewModel dataSource)
        {
            _viewModel = dataSource;

            // If no drawable matches DeviceTypeIconName, the image view is not touched.
            if (_context.Resources.TryGetDrawableByName(_context, _viewModel.DeviceTypeIconName, out var drawable))
            {
                _deviceTypeImageView.SetImageDrawable(drawable);
            }

            _titleLabel.Text = _viewModel.DeviceTitle;
            _subtitleLabel.Text = _viewModel.DeviceSubtitle;
            _countryCodeLabel.Text = _viewModel.CountryCode;
            // Visibility is set on every bind, whether the flag is true or false, so a recycled
            // row takes the current device's state.
            _countryCodeLabel.Visibility = GetVisibility(_viewModel.ShowCountryCode);

            _lastLoginLabel.Text = _viewModel.LastLogin;
            _lastLoginLabel.Visibility = GetVisibility(_viewModel.ShowLastLogin);

            _thisDeviceLabel.Visibility = GetVisibility(_viewModel.IsCurrentDevice);
            _thisDeviceLabel.Text = _viewModel.ThisDeviceLabel;

            // The remove button gets its own view model from the item through SetUp, not through a
            // binding.
            _removeActionView.SetUp(_viewModel.RemoveButtonActionViewModel);
        }

        /// <summary>
        /// Maps false to Gone, which removes the label from the layout instead of leaving a blank
        /// gap. For example, ShowLastLogin false collapses the last-login line.
        /// </summary>
        private static ViewStates GetVisibility(bool value)
        {
            return value ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
