/*
 * Reports whether biometric hardware is present and tracks onboarding completion through the
 * stored user activity record. It reads that record for the completion check and sets its
 * OnboardingCompleted flag when onboarding finishes.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Biometrics;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Behaviors.Onboarding
{
    public class OnboardingBehavior : IOnboardingBehavior
    {
        private readonly IBiometricSensor _biometricSensor;
        private readonly IBasicRepository<UserActivity> _userActivityRepository;

        public bool IsBiometricHardwarePresent => _biometricSensor.HardwarePresent;

        public OnboardingBehavior(IBiometricSensor biometricSensor,
                                  IBasicRepository<UserActivity> userActivityRepository)
        {
            _biometricSensor = biometricSensor;
            _userActivityRepository = userActivityRepository;
        }

        public async Task<bool> HasUserCompletedOnboarding()
        {
            UserActivity userActivity = await _userActivityRepository.Get<UserActivity>();

            return userActivity.OnboardingCompleted;
        }

        public async Task CompletedOnboarding()
        {
            // Reads the current record and writes it back with the flag set, so the other user
            // activity fields keep their stored values.
            UserActivity userActivity = await _userActivityRepository.Get<UserActivity>();
            userActivity.OnboardingCompleted = true;
            await _userActivityRepository.Update(userActivity);
        }
    }
}
