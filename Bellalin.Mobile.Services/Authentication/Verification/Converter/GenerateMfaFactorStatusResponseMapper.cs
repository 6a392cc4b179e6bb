/*
 * Looks up the HTTP status code of a generate-factor response in a fixed table to decide which
 * generation status to report.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification.Converter
{
	public class GenerateMfaFactorStatusResponseMapper : IRestServiceResponseMapper<HttpResponseMessage, MfaFactorGenerationStatus>
	{
	    /// <summary>
	    /// 429 has to be cast to HttpStatusCode because the table is keyed on that enum.
	    /// </summary>
	    private const int TooSoonSinceLastRequest = 429;

		/// <summary>
		/// Both OK and Created map to Failed, and only 429 gets its own status.
		/// </summary>
		private readonly IDictionary<HttpStatusCode, MfaFactorGenerationStatus> _statusMap =
			new Dictionary<HttpStatusCode, MfaFactorGenerationStatus>
			{
				{HttpStatusCode.OK, MfaFactorGenerationStatus.Failed},
				{HttpStatusCode.Created, MfaFactorGenerationStatus.Failed},
				{(HttpStatusCode)TooSoonSinceLastRequest, MfaFactorGenerationStatus.FailedTooSoonSinceLastRequest}

			};

		public ServiceResult<MfaFactorGenerationStatus> Map(HttpResponseMessage response)
		{
			// For a code not in the table, such as 500, TryGetValue writes
			// default(MfaFactorGenerationStatus) into status.
			_statusMap.TryGetValue(response.StatusCode, out MfaFactorGenerationStatus status);
			return new ServiceResult<MfaFactorGenerationStatus>(status);
		}
	}
}
