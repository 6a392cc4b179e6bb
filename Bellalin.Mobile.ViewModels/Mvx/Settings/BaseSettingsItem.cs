/*
 * Common text fields for settings rows, plus an accessibility identifier that is generated when
 * not set.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Mvx.Settings
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseSettingsItem
    {
        public string PromptMessage { get; set; }

        public string DisplayText { get; set; }

        public string Subtitle { get; set; }

        public string AccessibilityIdentifier
        {
            get
            {
                // Empty means unset: the first read stores DisplayText plus a new GUID, and later
                // reads return it; assigning null returns null.
                if (_accessibilityIdentifier == string.Empty)
                    _accessibilityIdentifier = $"{DisplayText}{Guid.NewGuid()}";
                return _accessibilityIdentifier;
            }
            set
            {
                _accessibilityIdentifier = value;
            }
        }

        private string _accessibilityIdentifier = string.Empty;
    }
}
