/*
 * Applies one answer to a quote journey report held as JSON. It edits the first product's
 * "demands" array in place, then passes the callback the Diff between a clone taken before any
 * change and the updated report. Process keeps the report, its clone, the demands array and the
 * callback in fields. ProcessDemandUpdate then runs fixed steps: swap in a postal address selector
 * demand after a postcode answer, derive cover end and quote expiry dates, store the answer with
 * its status, and assign a quote reference once every answered demand validates. Validation maps
 * the JSON through the response mapper into typed demands and checks them with the demand
 * validator. Because working state sits in fields overwritten on each call, overlapping calls on
 * one instance would overwrite each other's state.
 */
namespace Bellalin.Mobile.Behaviors.Quote
{
    using System;
    using System.Linq;

    using Models.Quotes;
    using Models.Quotes.Demands;

    using Newtonsoft.Json.Linq;

    using Bellalin.Mobile.Application.Support.Json;
    using Bellalin.Mobile.Application.Support.Logging;

    using Services;
    using Services.Http.Response;
    using Services.Quote.Models;

    using Components.Resource.Loader;
    using Components.SignalR.Standalone;

    public class RespondToDemandCommandProcessor : CommandProcessor<QuoteJourneyReportResponse>
    {
        private const string CoverStartDateId = "Cover.StartDate";
        private const string CoverEndDateId = "Cover.EndDate";
        private const string QuoteExpiryDateId = "QuoteExpiryDate";
        private const string PolicyHolderPrefix = "Policyholder";
        private const string PropertyPrefix = "Property";
        private const string PostalCodeDemandIdFormat = "{0}.Address.PostalCode";
        private const string PostalAddressSelectorDemandIdFormat = "{0}.Address.AddressSelector";
        /// <summary>
        /// The upper-cased postcode answer plus this extension names the resource file for the
        /// selector demand, so "xy1" loads "XY1.json".
        /// </summary>
        private const string JsonExtension = ".json";

        private const string DemandsKey = "demands";
        private const string DemandIdKey = "id";
        private const string DemandValueKey = "value";
        private const string DemandStatusKey = "status";

        private const string QuoteReferenceKey = "quoteReference";
        private const string QuoteResultKey = "quoteResult";

        private const string DateFormat = "yyyy-MM-dd";
        
        private readonly IResourceLoader _resourceLoader;
        private readonly IRestServiceResponseMapper<QuoteJourneyReportResponse, QuoteJourneyRetrievalResult> _responseMapper;
        private readonly IQuoteJourneyDemandValidator _quoteJourneyDemandValidator;

        private QuoteJourneyReportResponse _quoteJourneyReportResponse;
        /// <summary>
        /// The snapshot is cloned before any edit, so the Diff sent to the callback covers every
        /// change made during the update.
        /// </summary>
        private QuoteJourneyReportResponse _oldQuoteJourneyReportResponse;
        
        private Action<object> _callbackAction;
        private JArray _demands;
        private string _demandId;
        private object _newDemandValue;
        /// <summary>
        /// Shared by IsValidDemandValue and UpdateQuoteIfCompleted, each of which resets it before
        /// use.
        /// </summary>
        private bool _validationFailed;

        public override string CommandId() => "RespondToDemand";

        public RespondToDemandCommandProcessor(
            IResourceLoader resourceLoader,
            IRestServiceResponseMapper<QuoteJourneyReportResponse, QuoteJourneyRetrievalResult> responseMapper,
            IQuoteJourneyDemandValidator quoteJourneyDemandValidator)
        {
            _resourceLoader = resourceLoader;
            _responseMapper = responseMapper;
            _quoteJourneyDemandValidator = quoteJourneyDemandValidator;
        }
        
        /// <summary>
        /// Returns true only when the report has a product and exactly four args arrive: args[1] is
        /// the demand id and args[3] the new value, while args[0] and args[2] are not read. The
        /// fields are set before the args check, so a false return still replaces the stored
        /// report.
        /// </summary>
        public override bool Process(Action<object> action, QuoteJourneyReportResponse response, params object[] args)
        {
            var processed = false;

            if (response?.Products?.Count > 0)
            {
                _quoteJourneyReportResponse = response;
                _oldQuoteJourneyReportResponse = _quoteJourneyReportResponse.Clone();

                var product = _quoteJourneyReportResponse.Products[0];
                // The cast throws InvalidCastException if "demands" holds something other than an
                // array.
                _demands = (JArray)product.GetValue(DemandsKey);
                _callbackAction = action;

                if (args.Length == 4)
                {
                    _demandId = args[1] as string;
                    _newDemandValue = args[3];

                    ProcessDemandUpdate();
                    processed = true;
                }
            }

            return processed;
        }

        /// <summary>
        /// The order matters: the address selector is inserted and the derived dates set before the
        /// answer is stored, and the completion check runs last so it sees every edit.
        /// </summary>
        private void ProcessDemandUpdate()
        {
            PopulatePostalAddress(PolicyHolderPrefix);
            PopulatePostalAddress(PropertyPrefix);
            UpdateCoverEndDate();
            UpdateExpiryDate();
            UpdateDemandValue();
            UpdateQuoteIfCompleted();

            // The status is forced to InProgress after every update, whatever it was before.
            _quoteJourneyReportResponse.Status = QuoteJourneyRemoteStatus.InProgress.ToString();

            _callbackAction.Invoke(_oldQuoteJourneyReportResponse.Diff(_quoteJourneyReportResponse));
        }

        /// <summary>
        /// Every demand with a non-null value is revalidated, so unanswered demands don't block
        /// completion. Only when all pass and the quote result has no reference is a new GUID
        /// written, so an existing reference is kept. A product without a "quoteResult" object
        /// throws here.
        /// </summary>
        private void UpdateQuoteIfCompleted()
        {
            _validationFailed = false;
            var retrievalResult = _responseMapper.Map(_quoteJourneyReportResponse);

            foreach (var demand in retrievalResult.ResultData.Report.JourneyProducts[0].Demands)
            {
                if (demand.Value != null)
                {
                    // This short-circuits: after the first failure the validator is no longer
                    // called.
                    _validationFailed = _validationFailed || !_quoteJourneyDemandValidator.ValidateDemandInput(demand, demand.Value.ToString());
                }
            }

            if (!_validationFailed)
            {
                var quoteResult = _quoteJourneyReportResponse.Products[0].GetValue(QuoteResultKey) as JObject;
                
                var quoteReference = quoteResult.GetValue(QuoteReferenceKey);

                if (quoteReference.Value<string>() == null)
                {
                    quoteResult[QuoteReferenceKey] = Guid.NewGuid().ToString();
                }
            }
        }

        private void UpdateCoverEndDate()
        {
            // The value is parsed with DateTime.Parse in the current culture, which throws on
            // unreadable text. The end date becomes the start plus 12 months in yyyy-MM-dd and is
            // marked Complete.
            if (_demandId == CoverStartDateId)
            {
                var coverStartDate = DateTime.Parse(_newDemandValue.ToString());
                var endDateDemand = _demands.FirstOrDefault(a => a.Value<string>(DemandIdKey) == CoverEndDateId);

                if (endDateDemand != null)
                {
                    endDateDemand[DemandValueKey] = coverStartDate.AddMonths(12).ToString(DateFormat);
                    endDateDemand[DemandStatusKey] = QuoteJourneyProductDemandStatus.Complete.ToString();
                }
            }
        }

        private void UpdateExpiryDate()
        {
            // Runs on every update, whichever demand changed, resetting expiry to one month after
            // today.
            var expiryDateDemand = _demands.FirstOrDefault(a => a.Value<string>(DemandIdKey) == QuoteExpiryDateId);

            if (expiryDateDemand != null)
            {
                expiryDateDemand[DemandValueKey] = DateTime.Today.AddMonths(1).ToString(DateFormat);
                expiryDateDemand[DemandStatusKey] = QuoteJourneyProductDemandStatus.Complete.ToString();
            }
        }

        private void UpdateDemandValue()
        {
            // An unknown demand id leaves the array unchanged, but the other steps still run.
            var demand = _demands.FirstOrDefault(a => a.Value<string>(DemandIdKey) == _demandId);

            if (demand != null)
            {
                // The status is computed before the value is written, so the mapped report seen by
                // IsValidDemandValue still holds the old value; the new value is validated
                // directly as a string.
                demand[DemandStatusKey] = IsValidDemandValue()
                    ? QuoteJourneyProductDemandStatus.Complete.ToString()
                    : QuoteJourneyProductDemandStatus.NeedsAttention.ToString();
                
                ((JValue)demand[DemandValueKey]).Value = _newDemandValue;
            }
        }

        /// <summary>
        /// If no mapped demand has this id, null is passed to the validator.
        /// </summary>
        private bool IsValidDemandValue()
        {
            _validationFailed = false;
            var retrievalResult = _responseMapper.Map(_quoteJourneyReportResponse);

            var demandToValidate = retrievalResult.ResultData.Report.JourneyProducts[0].Demands.FirstOrDefault(a => a.Id == _demandId);

            _validationFailed = !_quoteJourneyDemandValidator.ValidateDemandInput(demandToValidate, _newDemandValue.ToString());
            return !_validationFailed;
        }

        /// <summary>
        /// Acts only when the answered demand is this prefix's postcode, such as
        /// "Policyholder.Address.PostalCode". The old selector is removed first, so if the resource
        /// file can't be loaded the list is left with no selector for that prefix.
        /// </summary>
        private void PopulatePostalAddress(string prefix)
        {
            var postalCodeDemandId = string.Format(PostalCodeDemandIdFormat, prefix);
            var postalAddressSelectorDemandId = string.Format(PostalAddressSelectorDemandIdFormat, prefix);

            if (_demandId == postalCodeDemandId)
            {
                var postalCodeDemand = _demands.FirstOrDefault(a => a.Value<string>(DemandIdKey) == postalCodeDemandId);

                if (postalCodeDemand != null)
                {
                    RemovePreviousAddressDemand(postalAddressSelectorDemandId);

                    var demandDetails = LoadNewAddressDemand(_newDemandValue.ToString().ToUpper() + JsonExtension);

                    if (demandDetails != null)
                    {
                        // The loaded JSON takes the selector id, whatever id the file held, and is
                        // placed directly after the postcode demand.
                        demandDetails[DemandIdKey] = postalAddressSelectorDemandId;
                        var index = _demands.IndexOf(postalCodeDemand) + 1;

                        _demands.Insert(index, demandDetails);
                    }
                }
            }
        }
        
        private void RemovePreviousAddressDemand(string addressDemandId)
        {
            var existingPostalAddressSelectorDemand =
                _demands.FirstOrDefault(a => a.Value<string>(DemandIdKey) == addressDemandId);

            if (existingPostalAddressSelectorDemand != null)
            {
                _demands.Remove(existingPostalAddressSelectorDemand);
            }
        }

        /// <summary>
        /// Any exception from loading or parsing is logged with the filename and turned into a null
        /// result.
        /// </summary>
        private JObject LoadNewAddressDemand(string filename)
        {
            JObject demandDetails = null;

            try
            {
                var file = _resourceLoader.GetExternalFile(filename);
                demandDetails = JObject.Parse(file);
            }
            catch (Exception e)
            {
                Logger.Log($"{filename} not found {e.Message}", "LoadNewAddressDemand");
            }

            return demandDetails;
        }
    }
}
