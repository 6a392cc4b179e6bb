/*
 * Carries a single MfaSettingsEventType value in an immutable EventArgs, so listeners to MFA
 * settings events can tell which action occurred.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Settings
{
    [ExcludeFromCodeCoverage]
    public sealed class MfaSettingsEventArgs : EventArgs
    {
        public MfaSettingsEventType Type { get; }

        public MfaSettingsEventArgs(MfaSettingsEventType type)
        {
            Type = type;
        }
    }
}
