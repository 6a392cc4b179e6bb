/*
 * Exposes biometric login state and on/off commands by passing everything through to the
 * biometrics behavior given to the constructor. The three flags are read live from that behavior
 * on every access. Pin must be set before the enable command runs, because the enable command
 * passes its current value to EnableBiometrics.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    using System.Threading.Tasks;
    using Bellalin.Mobile.Application.Support.Async.Command;
    using Bellalin.Mobile.Behaviors.Biometrics;

    public class BiometricsEnablementOperation : BaseViewModelOperation, IBiometricsEnablementOperation
    {
        private readonly IBiometricsBehavior _biometricsBehavior;

        public bool IsBiometricLoginAvailable => _biometricsBehavior.IsBiometricsAvailable;
        public bool IsBiometricLoginInUse => _biometricsBehavior.ShouldUseBiometricsForAuthentication;
        public bool BiometricHardwarePresent => _biometricsBehavior.HardwarePresent;

        public string Pin { get; set; }
        
        /// <summary>
        /// Each read of either command property builds a new command object wrapping the matching
        /// private method.
        /// </summary>
        public IAsyncCommand EnableBiometricLoginCommand => new NonMvvmCrossAsyncCommand(DoEnableBiometricLogin);
        public IAsyncCommand DisableBiometricLoginCommand => new NonMvvmCrossAsyncCommand(DoDisableBiometricLogin);

        public BiometricsEnablementOperation(IBiometricsBehavior biometricsBehavior)
        {
            _biometricsBehavior = biometricsBehavior;
        }
        
        private async Task DoEnableBiometricLogin()
        {
            await _biometricsBehavior.EnableBiometrics(Pin);
        }

        private async Task DoDisableBiometricLogin()
        {
            await _biometricsBehavior.DisableBiometrics();
        }
    }
}
