/*
 * Inflates the MFA settings layout into this ConstraintLayout, looks up every child view once in
 * the constructor, and wires them to an IMfaSettingsChildViewModel in SetUp. SetUp copies fixed
 * texts and images straight from the view model, creates the trusted-devices adapter on its first
 * call, and registers a property-to-action binding so that each change of TrustedDevices replaces
 * the adapter's list through UpdateTrustedDevices. It then binds Group and plain View targets to
 * the view model's Show flags and element views to their sub-view-models. The constructor must run
 * before SetUp, and SetUp must create the adapter before UpdateTrustedDevices can run.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Settings;
using Group = AndroidX.ConstraintLayout.Widget.Group;
using ImageView = Android.Widget.ImageView;
using TextView = Android.Widget.TextView;

namespace Bellalin.Mobile.Views.Droid.Mvx.Settings
{
    public class MfaSettingsChildView : ConstraintLayout
    {
        private readonly ElementLinksView _settingsMessageView;
        private readonly ElementSwitchInputView _switchInputView;
        private readonly ElementTextView _changeNumberTextView;
        private readonly ElementActionView _changeNumberActionView;
        private readonly ElementImageView _errorImageView;
        private readonly TextView _connectionErrorHeading;
        private readonly ElementLinksView _connectionErrorBody;
        private readonly TextView _technicalErrorHeading;
        private readonly TextView _technicalErrorBody;
        private readonly TextView _trustThisDeviceHeading;
        private readonly TextView _trustThisDeviceSubHeading;
        private readonly ElementActionView _trustThisDeviceButton;
        private readonly TextView _trustedDevicesListHeading;
        private readonly TextView _trustedDevicesListSubHeading;
        private readonly TextView _trustedDevicesListErrorHeading;
        private readonly TextView _trustedDevicesListErrorSubHeading;
        /// <summary>
        /// Group fields switch several constrained views at once; each is bound in SetUp to a Show
        /// flag on the view model rather than set directly.
        /// </summary>
        private readonly Group _mfaPreferenceGroup;
        private readonly Group _changeNumberGroup;
        private readonly Group _mfaPreferenceConnectionErrorGroup;
        private readonly Group _mfaPreferenceTechnicalErrorGroup;
        private readonly Group _trustThisDeviceGroup;
        private readonly Group _trustedDevicesListHeaderGroup;
        private readonly ElementActionView _trustThisDeviceSmallButton;
        private readonly Group _trustedDevicesListErrorGroup;
        private readonly ImageView _trustThisDeviceImageView;
        private readonly ImageView _trustedDevicesListErrorImageView;
        private readonly RecyclerView _trustedDevicesRecyclerView;
        /// <summary>
        /// Not readonly because it is created lazily in the first SetUp call rather than in the
        /// constructor, then kept for later calls.
        /// </summary>
        private TrustedDevicesAdapter _trustedDevicesAdapter;

        /// <summary>
        /// Each shorter constructor forwards null attributes and zero style values, so every
        /// creation path ends in the four-argument constructor that inflates the layout.
        /// </summary>
        public MfaSettingsChildView(Context context) : this(context, null)
        {
        }

        public MfaSettingsChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public MfaSettingsChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public MfaSettingsChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflate attaches the layout as children of this view, which is why the FindViewById
            // calls below search this view; an id absent from the layout leaves its field unusable
            // in SetUp.
            Inflate(context, Resource.Layout.mfa_settings_child_view, this);

            _settingsMessageView = FindViewById<ElementLinksView>(Resource.Id.SettingsMessageView);
            _switchInputView = FindViewById<ElementSwitchInputView>(Resource.Id.SwitchInputView);
            _changeNumberTextView = FindViewById<ElementTextView>(Resource.Id.ChangeNumberTextView);
            _changeNumberActionView = FindViewById<ElementActionView>(Resource.Id.ChangeNumberActionView);
            _errorImageView = FindViewById<ElementImageView>(Resource.Id.ErrorImageView);
            _connectionErrorHeading = FindViewById<TextView>(Resource.Id.ConnectionErrorHeading);
            _connectionErrorBody = FindViewById<ElementLinksView>(Resource.Id.ConnectionErrorBody);
            _technicalErrorHeading = FindViewById<TextView>(Resource.Id.TechnicalErrorHeading);
            _technicalErrorBody = FindViewById<TextView>(Resource.Id.TechnicalErrorBody);
            _mfaPreferenceGroup = FindViewById<Group>(Resource.Id.MfaPreferenceGroup);
            _changeNumberGroup = FindViewById<Group>(Resource.Id.ChangeNumberGroup);
            _mfaPreferenceConnectionErrorGroup = FindViewById<Group>(Resource.Id.MfaPreferenceConnectionErrorGroup);
            _mfaPreferenceTechnicalErrorGroup = FindViewById<Group>(Resource.Id.MfaPreferenceTechnicalErrorGroup);
            _trustThisDeviceHeading = FindViewById<TextView>(Resource.Id.TrustThisDeviceHeading);
            _trustThisDeviceSubHeading = FindViewById<TextView>(Resource.Id.TrustThisDeviceSubHeading);
            _trustThisDeviceButton = FindViewById<ElementActionView>(Resource.Id.TrustThisDeviceButton);
            _trustThisDeviceGroup = FindViewById<Group>(Resource.Id.TrustThisDeviceGroup);
            _trustedDevicesListHeading = FindViewById<TextView>(Resource.Id.TrustedDevicesListHeading);
            _trustedDevicesListSubHeading = FindViewById<TextView>(Resource.Id.TrustedDevicesListSubHeading);
            _trustedDevicesListHeaderGroup = FindViewById<Group>(Resource.Id.TrustedDevicesListHeaderGroup);
            _trustThisDeviceSmallButton = FindViewById<ElementActionView>(Resource.Id.TrustThisDeviceSmallButton);
            _trustedDevicesListErrorHeading = FindViewById<TextView>(Resource.Id.TrustedDevicesListErrorHeading);
            _trustedDevicesListErrorSubHeading = FindViewById<TextView>(Resource.Id.TrustedDevicesListErrorSubHeading);
            _trustedDevicesListErrorGroup = FindViewById<Group>(Resource.Id.TrustedDevicesListErrorGroup);
            _trustThisDeviceImageView = FindViewById<ImageView>(Resource.Id.TrustThisDeviceImageView);
            _trustedDevicesListErrorImageView = FindViewById<ImageView>(Resource.Id.TrustedDevicesListErrorImageView);
            _trustedDevicesRecyclerView = FindViewById<RecyclerView>(Resource.Id.RecyclerViewTrustedDevices);
        }

        /// <summary>
        /// The texts and images are read from the view model once, in this call. Only the binder
        /// and binding-builder registrations that follow track later changes.
        /// </summary>
        public void SetUp(IMfaSettingsChildViewModel childViewModel, IBindingBuilder bindingBuilder, IBinder binder)
        {
            _connectionErrorHeading.Text = childViewModel.ConnectionErrorHeading;

            _technicalErrorHeading.Text = childViewModel.TechnicalErrorHeading;
            _technicalErrorBody.Text = childViewModel.TechnicalErrorBody;

            // The trust-this-device section and the trusted-devices-list header show the same
            // heading and subheading texts; the groups bound further down decide which of the two
            // sections is visible.
            _trustThisDeviceHeading.Text = childViewModel.TrustedDevicesHeading;
            _trustThisDeviceSubHeading.Text = childViewModel.TrustedDevicesSubHeading;

            _trustedDevicesListHeading.Text = childViewModel.TrustedDevicesHeading;
            _trustedDevicesListSubHeading.Text = childViewModel.TrustedDevicesSubHeading;

            _trustedDevicesListErrorHeading.Text = childViewModel.TrustedDevicesListErrorHeading;
            _trustedDevicesListErrorSubHeading.Text = childViewModel.TrustedDevicesListErrorSubHeading;

            // LoadImageData needs the view's Context. Both images are loaded once from the view
            // model's image data and are not bound.
            _trustThisDeviceImageView.LoadImageData(childViewModel.TrustThisDeviceImageData, Context);
            _trustedDevicesListErrorImageView.LoadImageData(childViewModel.TrustedDevicesListErrorImageData, Context);

            // The null check keeps a single adapter and layout manager on the RecyclerView even if
            // SetUp is called more than once.
            if (_trustedDevicesAdapter == null)
            {
                _trustedDevicesAdapter = new TrustedDevicesAdapter(Context);
                _trustedDevicesRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
                _trustedDevicesRecyclerView.SetAdapter(_trustedDevicesAdapter);
                _trustedDevicesRecyclerView.SetNestedScrolling(false);
            }

            // Registered after the adapter exists because UpdateTrustedDevices writes to it. Each
            // new TrustedDevices list replaces the adapter's whole list rather than changing items
            // one by one.
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<IMfaSettingsChildViewModel, IList<TrustedDeviceListItemViewModel>>()
            {
                Action = UpdateTrustedDevices,
                SourceObject = childViewModel,
                SourcePropertyExpression = vm => vm.TrustedDevices
            });

            // The type arguments of Using select the binding for the target. Group targets here
            // take Show flags, and element views take their own sub-view-models, such as the
            // settings message and the MFA switch.
            bindingBuilder.Using<Group, IMfaSettingsChildViewModel>().Bind(_mfaPreferenceGroup).To(childViewModel, x => x.ShowMfaPreference).Apply();
            bindingBuilder.Using<ElementLinksView, IMfaSettingsChildViewModel>().Bind(_settingsMessageView).To(childViewModel, x => x.SettingsMessageViewModel).Apply();
            bindingBuilder.Using<ElementSwitchInputView, IMfaSettingsChildViewModel>().Bind(_switchInputView).To(childViewModel, x => x.SwitchInputViewModel).Apply();

            // The change-number row is the group plus its text and action elements, each bound
            // separately.
            bindingBuilder.Using<Group, IMfaSettingsChildViewModel>().Bind(_changeNumberGroup).To(childViewModel, x => x.ShowChangeNumber).Apply();
            bindingBuilder.Using<ElementTextView, IMfaSettingsChildViewModel>().Bind(_changeNumberTextView).To(childViewModel, x => x.ChangeNumberTextViewModel).Apply();
            bindingBuilder.Using<ElementActionView, IMfaSettingsChildViewModel>().Bind(_changeNumberActionView).To(childViewModel, x => x.ChangeNumberActionViewModel).Apply();

            // A single error image bound on its own, apart from the connection and technical error
            // groups.
            bindingBuilder.Using<ElementImageView, IMfaSettingsChildViewModel>().Bind(_errorImageView).To(childViewModel, x => x.ErrorImageViewModel).Apply();
            
            // Only the connection error body goes through a links view model; its heading was set
            // as plain text above.
            bindingBuilder.Using<ElementLinksView, IMfaSettingsChildViewModel>().Bind(_connectionErrorBody).To(childViewModel, x => x.ConnectionErrorTryAgainMessageViewModel).Apply();
            bindingBuilder.Using<Group, IMfaSettingsChildViewModel>().Bind(_mfaPreferenceConnectionErrorGroup).To(childViewModel, x => x.ShowMfaPreferenceConnectionError).Apply();

            // The technical error has no element bindings; its heading and body texts were copied
            // once above, and only its group's flag is bound.
            bindingBuilder.Using<Group, IMfaSettingsChildViewModel>().Bind(_mfaPreferenceTechnicalErrorGroup).To(childViewModel, x => x.ShowMfaPreferenceTechnicalError).Apply();

            // The large trust button and its group are bound separately: the group flag controls
            // the section, and the sub-view-model drives the button.
            bindingBuilder.Using<ElementActionView, IMfaSettingsChildViewModel>().Bind(_trustThisDeviceButton).To(childViewModel, x => x.TrustThisDeviceButtonViewModel).Apply();
            bindingBuilder.Using<Group, IMfaSettingsChildViewModel>().Bind(_trustThisDeviceGroup).To(childViewModel, x => x.ShowTrustThisDevice).Apply();

            bindingBuilder.Using<Group, IMfaSettingsChildViewModel>().Bind(_trustedDevicesListHeaderGroup).To(childViewModel, x => x.ShowTrustedDevicesListHeading).Apply();

            // The small trust button is bound twice. As a plain View it follows
            // ShowTrustThisDeviceSmall, and as an ElementActionView it shares
            // TrustThisDeviceButtonViewModel with the large button.
            bindingBuilder.Using<View, IMfaSettingsChildViewModel>().Bind(_trustThisDeviceSmallButton).To(childViewModel, x => x.ShowTrustThisDeviceSmall).Apply();
            bindingBuilder.Using<ElementActionView, IMfaSettingsChildViewModel>().Bind(_trustThisDeviceSmallButton).To(childViewModel, x => x.TrustThisDeviceButtonViewModel).Apply();
            
            // The RecyclerView is not inside a Group, so its own View binding to
            // ShowTrustedDevicesList controls it directly.
            bindingBuilder.Using<View, IMfaSettingsChildViewModel>().Bind(_trustedDevicesRecyclerView).To(childViewModel, x => x.ShowTrustedDevicesList).Apply();

            bindingBuilder.Using<Group, IMfaSettingsChildViewModel>().Bind(_trustedDevicesListErrorGroup).To(childViewModel, x => x.ShowTrustedDevicesListError).Apply();
        }

        /// <summary>
        /// Called by the TrustedDevices binding. Setting ViewModels stores the list and refreshes
        /// every row, and the adapter must already exist, which SetUp ensures.
        /// </summary>
        private void UpdateTrustedDevices(IList<TrustedDeviceListItemViewModel> trustedDevices)
        {
            _trustedDevicesAdapter.ViewModels = trustedDevices;
        }
    }
}
