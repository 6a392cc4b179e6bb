/*
 * Drives the biometrics on/off switch on the settings screen. SetUp builds the switch from the
 * status held by the OAuth account behavior. Each later toggle re-reads that status and flips it,
 * either by disabling biometrics or by enabling them with the stored refresh token, and then
 * raises OnUserEvent to report which way it went. SetUp must run before SwitchInputViewModel is
 * read, because the switch stays null until then.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Authentication;
using Bellalin.Mobile.Models.Biometrics;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using System;

namespace Bellalin.Mobile.ViewModels.Settings
{
    public class ToggleBiometricsChildViewModel : BaseChildViewModel, IToggleBiometricsChildViewModel
    {
        private ElementSwitchInputViewModel _switchInputViewModel;

        private readonly IOAuthAccountBehavior _oAuthAccountBehavior;
        private readonly IBiometricsResources _biometricsResources;
        private readonly IBasicRepository<RefreshToken> _refreshTokenRepository;

        /// <summary>
        /// Raised only after the enable or disable call has finished, carrying
        /// DisableBiometricsTapped or EnableBiometricsTapped; if that call throws, the event is not
        /// raised.
        /// </summary>
        public event EventHandler<BiometricSettingsEventType> OnUserEvent;

        public string HeaderViewText => _biometricsResources.SubHeaderToggleText;

        public ElementSwitchInputViewModel SwitchInputViewModel
        {
            get => _switchInputViewModel;
            private set => SetPropertyIfChanged(ref _switchInputViewModel, value);
        }

        public ToggleBiometricsChildViewModel(IOAuthAccountBehavior oAuthAccountBehavior,
            IBiometricsResources biometricsResources,
            IBasicRepository<RefreshToken> refreshTokenRepository)
        {
            _oAuthAccountBehavior = oAuthAccountBehavior;
            _biometricsResources = biometricsResources;
            _refreshTokenRepository = refreshTokenRepository;
        }

        public void SetUp() => SetUpSwitchInputViewModel();

        /// <summary>
        /// Builds a fresh switch on each call. Its label is the method name with the first letter
        /// capitalized, and its initial on state comes from GetBiometricStatus.
        /// </summary>
        private void SetUpSwitchInputViewModel()
            => SwitchInputViewModel = new ElementSwitchInputViewModel(
                    _biometricsResources.Method.CapitalizeFirstLetter(),
                    GetBiometricStatus(),
                    BiometricStatusToggled,
                    _biometricsResources.MethodTitle);

        /// <summary>
        /// Only Enabled counts as on; any other status shows the switch as off.
        /// </summary>
        private bool GetBiometricStatus() => _oAuthAccountBehavior.GetBiometricsStatus() == BiometricStatus.Enabled;

        /// <summary>
        /// The switch's new value is ignored and the branch is chosen from the stored status, so a
        /// stored Enabled always leads to disabling and anything else leads to enabling.
        /// </summary>
        private async Task BiometricStatusToggled(ElementSwitchInputViewModel elementSwitchInputViewModel, bool? _)
        {
            var biometricStatus = _oAuthAccountBehavior.GetBiometricsStatus();
            if (biometricStatus == BiometricStatus.Enabled)
            {
                await _oAuthAccountBehavior.DisableBiometrics(true);
                OnUserEvent?.Invoke(this, BiometricSettingsEventType.DisableBiometricsTapped);
            }
            else
            {
                // Enabling needs the Token string of the saved refresh token, which is fetched
                // here before EnableBiometrics is called.
                var token = await _refreshTokenRepository.Get<RefreshToken>();
                await _oAuthAccountBehavior.EnableBiometrics(token.Token);
                OnUserEvent?.Invoke(this, BiometricSettingsEventType.EnableBiometricsTapped);
            }

        }

    }
}
