using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Preferences.Communication
{
    /// <summary>
    ///     Represents a retrieve communication preferences result instance.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class CommunicationPreferencesResult
    {
        /// <summary>
        ///     Retrieves or sets the <see cref="Models.Communication.CommunicationPreferences" /> model.
        /// </summary>
        public Models.Communication.CommunicationPreferences CommunicationPreferences { get; set; }
    }
}
