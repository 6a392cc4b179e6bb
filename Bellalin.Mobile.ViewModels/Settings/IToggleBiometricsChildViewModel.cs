/*
 * Declares a biometrics toggle child view model: a header text and switch element, a parameterless
 * SetUp, and OnUserEvent, which passes the tapped action as a BiometricSettingsEventType through
 * EventHandler<T>.
 */
using System;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Settings
{
    public enum BiometricSettingsEventType
    {
        EnableBiometricsTapped,
        DisableBiometricsTapped
    }

    public interface IToggleBiometricsChildViewModel
    {
        event EventHandler<BiometricSettingsEventType> OnUserEvent;

        string HeaderViewText { get; }
        ElementSwitchInputViewModel SwitchInputViewModel { get; }

        void SetUp();
    }
}
