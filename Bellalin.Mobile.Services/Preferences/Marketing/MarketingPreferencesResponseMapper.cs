/*
 * Wraps a MarketingPreferences response unchanged in a MarketingPreferencesResult and returns it
 * as a successful ServiceResult, without validating the input or checking it for null.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Marketing;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Preferences.Marketing
{
	public class MarketingPreferencesResponseMapper : IRestServiceResponseMapper<MarketingPreferences, MarketingPreferencesResult>
	{
		/// <inheritdoc />
		public ServiceResult<MarketingPreferencesResult> Map(MarketingPreferences response)
		{
			return new ServiceResult<MarketingPreferencesResult>(new MarketingPreferencesResult { MarketingPreferences = response });
		}
	}
}
