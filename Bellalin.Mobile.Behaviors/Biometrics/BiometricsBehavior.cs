/*
 * Wraps biometric login for the app. Status checks read the login service's BiometricStatus, and
 * hardware presence comes from the sensor. Enabling or disabling updates the stored UserDecisions
 * preference alongside the service. A Ready device whose preference is still Unknown counts as
 * awaiting set-up, a state that DisableBiometrics with clearUserPreference restores.
 */
using Bellalin.Mobile.Components.Biometrics;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Biometrics;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.Authentication.Login;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Biometrics
{
    public class BiometricsBehavior : IBiometricsBehavior
    {
        private readonly IOAuthLoginService _loginService;
        private readonly IBasicRepository<UserDecisions> _userDecisionsRepository;
        private readonly IBiometricSensor _biometricSensor;

        /// <summary>
        /// Each status property queries the login service anew, so the values can differ between
        /// reads.
        /// </summary>
        public bool ShouldUseBiometricsForAuthentication => _loginService.GetBiometricStatus() == BiometricStatus.Active;

        public bool IsBiometricsAuthenticationCurrentlyUnavailable => _loginService.GetBiometricStatus() == BiometricStatus.Unavailable;

        public bool IsBiometricsAvailable
        {
            get
            {
                var biometricStatus = _loginService.GetBiometricStatus();
                // Ready counts as available, even though ShouldUseBiometricsForAuthentication
                // needs Active.
                return biometricStatus == BiometricStatus.Active || biometricStatus == BiometricStatus.Ready;
            }
        }

        public bool HardwarePresent => _biometricSensor.HardwarePresent;

        public BiometricsBehavior(IOAuthLoginService loginService,
                                  IBasicRepository<UserDecisions> userDecisionsRepository,
                                  IBiometricSensor biometricSensor)
        {
            _loginService = loginService;
            _userDecisionsRepository = userDecisionsRepository;
            _biometricSensor = biometricSensor;
        }

        /// <inheritdoc />
        public async Task EnableBiometrics(string pin)
        {
            var result = await _loginService.EnableBiometricLogin(pin);
            // The preference is saved only after the service reports no error. On an error the
            // stored decision is left unchanged and nothing is thrown here.
            if (result.Error == null)
            {
                var decision = await _userDecisionsRepository.Get<UserDecisions>();
                decision.BiometricsLoginPreference = BiometricsLoginPreference.Enabled;
                await _userDecisionsRepository.Update(decision);
            }
        }

        public async Task DisableBiometrics(bool clearUserPreference = false)
        {
            _loginService.DisableBiometricLogin();
            var decision = await _userDecisionsRepository.Get<UserDecisions>();
            // Unknown lets IsBiometricsConfigurationReady return true again when the device is
            // Ready, while Disabled records an explicit refusal.
            decision.BiometricsLoginPreference = clearUserPreference ? BiometricsLoginPreference.Unknown : BiometricsLoginPreference.Disabled;
            await _userDecisionsRepository.Update(decision);
        }

        public async Task<bool> IsBiometricsConfigurationReady()
        {
            var deviceStatus = _loginService.GetBiometricStatus();
            var decisions = await _userDecisionsRepository.Get<UserDecisions>();
            // Example: status Ready with preference Unknown gives true, while Ready with Enabled
            // or Disabled gives false.
            return deviceStatus == BiometricStatus.Ready && decisions.BiometricsLoginPreference == BiometricsLoginPreference.Unknown;
        }
    }
}
