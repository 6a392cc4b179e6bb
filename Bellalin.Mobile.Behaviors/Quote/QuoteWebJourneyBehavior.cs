/*
 * Builds authenticated web deep-link URIs that open quote journeys. The two path-based entry
 * points handle paths that start with "/quote" and name a supported product: they first create a
 * data exchange for the stored customer, carrying either a quote reference or a source code. They
 * then splice the returned exchange id into the path and ask the deep-link behavior for an
 * authenticated URI. The payload entry point instead creates an exchange from a schema name,
 * version and raw payload, and formats its id into a full URI. Each exchange call runs under a
 * cancellation token whose timeout comes from server configuration. A failed exchange yields no
 * exchange id, and a non-Success deep-link status yields a null URI.
 */
namespace Bellalin.Mobile.Behaviors.Quote
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;

    using Application.Support.Configuration.Models;
    using Application.Support.Extensions;
    using Application.Support.Threading;
    using Authentication.WebJourney;

    using Customer = Models.Customer.Customer;

    using Repositories;

    using Services.DataExchange.CreateExchange;
    using Services.DataExchange.Models;
    using Services.DataExchange.Models.v1;

    public class QuoteWebJourneyBehavior : IQuoteWebJourneyBehavior
    {
        private const string MotorQuotePathIdentifier = "motor";
        private const string HomeQuotePathIdentifier = "home";
        /// <summary>
        /// "van" is not in the supported list, and IsSupportedProduct also rejects any path
        /// containing it, even one that also contains a supported identifier.
        /// </summary>
        private const string VanQuotePathIdentifier = "van";
        private const string TravelQuotePathIdentifier = "travel";

        /// <summary>
        /// {0} takes the exchange id and {1} the campaign fragment; with id "abc" and campaign
        /// "c=1" this gives "/Quote/MobileExchange?exchangeId=abc&amp;c=1", while the travel form
        /// below omits the "/Quote" segment.
        /// </summary>
        private const string ExchangeIdUriPath = "/Quote/MobileExchange?exchangeId={0}{1}";
        private const string TravelExchangeIdUriPath = "/MobileExchange?exchangeId={0}{1}";
        private const string QuoteAndBuyPath = "/quote";

        /// <summary>
        /// Each entry is matched as a case-sensitive substring of the whole path.
        /// </summary>
        private readonly IList<string> _supportedQuoteTypes = new List<string> { MotorQuotePathIdentifier, HomeQuotePathIdentifier, TravelQuotePathIdentifier };
        
        private readonly IWebDeepLinkJourneyBehavior _deepLinkJourneyBehavior;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IDataExchangeService _dataExchangeService;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly ServerConfiguration _serverConfiguration;

        public QuoteWebJourneyBehavior(
            IWebDeepLinkJourneyBehavior deepLinkJourneyBehavior,
            IBasicRepository<Customer> customerRepository,
            IDataExchangeService dataExchangeService,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            ServerConfiguration serverConfiguration)
        {
            _deepLinkJourneyBehavior = deepLinkJourneyBehavior;
            _customerRepository = customerRepository;
            _dataExchangeService = dataExchangeService;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// The path is a format string whose {0} is replaced only for "/quote" paths; other paths
        /// go to the deep-link behavior unchanged, braces included, and a null path throws from
        /// StartsWith.
        /// </summary>
        public async Task<Uri> GenerateSavedQuoteJourneyUri(string path, string quoteReference, string campaignCode = null)
        {
            var quotePath = path;

            if (IsValidQuoteAndBuyUrl(path))
            {
                // The id is null when the product isn't supported or the exchange fails, which
                // makes GetQuotePath fall back to "?".
                var dataExchangeId = await GetDataExchangeIdForQuoteReference(quotePath, quoteReference);

                quotePath = GetQuotePath(path, dataExchangeId, campaignCode);
            }

            return await GetDeepLinkUriWithPath(quotePath);
        }

        public async Task<Uri> GeneratePrepopulatedQuoteJourneyUri(string path, string sourceCode)
        {
            var quotePath = path;

            if (IsValidQuoteAndBuyUrl(path))
            {
                var dataExchangeId = await GetDataExchangeIdForSourceCode(quotePath, sourceCode);

                quotePath = GetQuotePath(path, dataExchangeId, null);
            }

            return await GetDeepLinkUriWithPath(quotePath);
        }

        /// <summary>
        /// The uri is a format string whose {0} receives the exchange id; if no id comes back, no
        /// deep link is requested and null is returned.
        /// </summary>
        public async Task<Uri> GenerateQuoteJourneyWithPayloadUri(string uri, string schemaVersion, string schemaName, string payload)
        {
            var dataExchangeWithPayload = await PerformDataExchangeWithPayload(schemaName, schemaVersion, payload);

            string quoteUri = null;

            if (dataExchangeWithPayload.IsNotNullOrEmpty())
            {
                quoteUri = string.Format(uri, dataExchangeWithPayload);
            }

            // new Uri needs an absolute URI string and throws UriFormatException otherwise.
            Uri deepLinkWithUri = quoteUri.IsNotNullOrEmpty() ? await GetDeepLinkUriWithUri(quoteUri) : null;

            return deepLinkWithUri;
        }

        /// <summary>
        /// The culture comparison is case-sensitive, so a path beginning "/Quote" is not treated as
        /// quote-and-buy.
        /// </summary>
        private static bool IsValidQuoteAndBuyUrl(string path) => path.StartsWith(QuoteAndBuyPath, StringComparison.CurrentCulture);

        /// <summary>
        /// Only the customer's PartyId is sent, and a null customer throws here.
        /// </summary>
        private static ExternalHandoffQnb CreateDataExchangeHandoff(Customer customer) => new ExternalHandoffQnb { Customer = new Services.DataExchange.Models.v1.Customer { Id = customer.PartyId } };

        /// <summary>
        /// Replaces {0} in the path with either the exchange query or "?". For example,
        /// "/quote/motor{0}" with id "abc" becomes
        /// "/quote/motor/Quote/MobileExchange?exchangeId=abc". "/quote/travel{0}" becomes
        /// "/quote/travel/MobileExchange?exchangeId=abc". With no id, "/quote/motor{0}" becomes
        /// "/quote/motor?".
        /// </summary>
        private static string GetQuotePath(string path, string dataExchangeId, string campaignCode = null)
        {
            string quotePath;

            if (dataExchangeId.IsNotNullOrEmpty())
            {
                var uriPathFormat = path.Contains(TravelQuotePathIdentifier) ? TravelExchangeIdUriPath : ExchangeIdUriPath;
                // The campaign code is appended verbatim after "&", with no encoding.
                var campaignCodeQuery = campaignCode.IsNotNullOrEmpty() ? $"&{campaignCode}" : string.Empty;

                quotePath = string.Format(path, string.Format(uriPathFormat, dataExchangeId, campaignCodeQuery));
            }
            else
            {
                quotePath = string.Format(path, "?");
            }

            return quotePath;
        }
        
        private async Task<string> GetDataExchangeIdForQuoteReference(string path, string quoteReference)
        {
            string exchangeId = null;

            if (IsSupportedProduct(path))
            {
                var customer = await _customerRepository.Get<Customer>();

                // A null or empty reference sends the handoff with no Quote.
                var quote = quoteReference.IsNotNullOrEmpty() ? new Quote { Reference = quoteReference } : null;

                var dataExchangeHandoff = CreateDataExchangeHandoff(customer);
                dataExchangeHandoff.Quote = quote;

                exchangeId = await PerformDataExchange(dataExchangeHandoff);
            }

            return exchangeId;
        }

        private async Task<string> GetDataExchangeIdForSourceCode(string path, string sourceCode)
        {
            string exchangeId = null;

            if (IsSupportedProduct(path))
            {
                var customer = await _customerRepository.Get<Customer>();

                var dataExchangeHandoff = CreateDataExchangeHandoff(customer);
                dataExchangeHandoff.SourceCode = sourceCode;

                exchangeId = await PerformDataExchange(dataExchangeHandoff);
            }

            return exchangeId;
        }

        /// <summary>
        /// The token source is disposed when the call completes; an error, missing result data or
        /// an empty exchange id all map to null.
        /// </summary>
        private async Task<string> PerformDataExchange(ExternalHandoffQnb externalHandoffQnb)
        {
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfiguration.Api.DefaultTimeoutSeconds))
            {
                var dataExchangeResult = await _dataExchangeService.CreateDataExchange(externalHandoffQnb, cancellationTokenSource.Token);

                var exchangeId = dataExchangeResult.Error != null || dataExchangeResult.ResultData == null ||
                                 !dataExchangeResult.ResultData.ExchangeId.IsNotNullOrEmpty()
                    ? null
                    : dataExchangeResult.ResultData.ExchangeId;

                return exchangeId;
            }
        }

        private async Task<string> PerformDataExchangeWithPayload(string schemaName, string schemaVersion, string payload)
        {
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfiguration.Api.DefaultTimeoutSeconds))
            {
                // The schema name is lower-cased before sending, while version and payload pass
                // through as given.
                var dataExchangeResult = await _dataExchangeService.CreateDataExchange(schemaName.ToLower(), schemaVersion, payload, cancellationTokenSource.Token);

                var exchangeId = dataExchangeResult.Error != null || dataExchangeResult.ResultData == null ||
                                 !dataExchangeResult.ResultData.ExchangeId.IsNotNullOrEmpty()
                    ? null
                    : dataExchangeResult.ResultData.ExchangeId;

                return exchangeId;
            }
        }

        private async Task<Uri> GetDeepLinkUriWithPath(string path)
        {
            var deepLinkResult = await _deepLinkJourneyBehavior.GetAuthenticatedWebJourney(path);

            // Any status other than Success gives null, even if the behavior also returned a Uri.
            return deepLinkResult.WebDeepLinkJourneyStatus == WebDeepLinkJourneyStatus.Success ? deepLinkResult.Uri : null;
        }

        private async Task<Uri> GetDeepLinkUriWithUri(string uri)
        {
            var deepLinkResult = await _deepLinkJourneyBehavior.GetAuthenticatedWebJourneyWithUri(new Uri(uri));

            return deepLinkResult.WebDeepLinkJourneyStatus == WebDeepLinkJourneyStatus.Success ? deepLinkResult.Uri : null;
        }

        /// <summary>
        /// For example, "/quote/home{0}" passes and "/quote/van{0}" fails; "/quote/motorvan" also
        /// fails, because the van exclusion wins.
        /// </summary>
        private bool IsSupportedProduct(string path) => _supportedQuoteTypes.Any(path.Contains) && !path.Contains(VanQuotePathIdentifier);
    }
}
