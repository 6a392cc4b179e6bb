using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Marketing;

namespace Bellalin.Mobile.Services.Preferences.Marketing
{
	/// <summary>
	/// Result of a marketing preferences request.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public sealed class MarketingPreferencesResult
	{
		/// <summary>
		/// Holds the retrieved preferences, or after an update the values that were sent.
		/// </summary>
		public MarketingPreferences MarketingPreferences { get; set; }
	}
}
