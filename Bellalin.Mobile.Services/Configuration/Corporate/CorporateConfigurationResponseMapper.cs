/*
 * Turns a corporate configuration API response into a service result. Map rejects a null response
 * through Throw.IfNull. Otherwise it wraps the response in a CorporateConfigurationResult and
 * returns it inside a successful ServiceResult.
 */
using Bellalin.Mobile.Models.Configuration.Corporate;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Services.Configuration.Corporate
{
    public class CorporateConfigurationResponseMapper : IRestServiceResponseMapper<CorporateConfiguration, CorporateConfigurationResult>
    {
        /// <summary>
        /// Maps the corporate configuration from the supplied API response.
        /// </summary>
        public ServiceResult<CorporateConfigurationResult> Map(CorporateConfiguration responseConfig)
        {
            Throw.IfNull(responseConfig, "responseConfig");

            return new ServiceResult<CorporateConfigurationResult>(new CorporateConfigurationResult(responseConfig));
        }
    }

    /// <summary>
    /// The service result of a corporate configuration service call.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class CorporateConfigurationResult
    {
        /// <summary>
        /// This is set once in the constructor and is read-only after that. It can be null when the
        /// class is built directly, since only Map checks for null.
        /// </summary>
        public CorporateConfiguration CorporateConfiguration { get; }

        public CorporateConfigurationResult(CorporateConfiguration configuration)
        {
            CorporateConfiguration = configuration;
        }
    }
}
