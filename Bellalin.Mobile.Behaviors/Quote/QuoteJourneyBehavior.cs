/*
 * Runs one quote journey against a remote service and holds the latest report the service pushes
 * back through OnQuoteJourneyUpdated. Starting or rediscovering a journey registers this object as
 * that listener. Every outcome reaches callers as an event on the bus rather than as a return
 * value: updated demands with a mapped status, a completed quote, or an error. Demand edits,
 * completion and speculation commands all act on the first journey product of the held report, and
 * they do nothing until a report with at least one product is held. Two lookup tables translate
 * remote statuses and service error types into the app's own enums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Events.Quotes;
using Bellalin.Mobile.Models.Quotes;
using Bellalin.Mobile.Models.Quotes.Demands;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Quote;
using Bellalin.Mobile.Services.Quote.Models;

namespace Bellalin.Mobile.Behaviors.Quote
{
    /// <summary>
    /// Drives a single quote journey whose state is held in the latest report pushed by the
    /// service; starting and rediscovering contact the service at once, and every other operation
    /// reads only the first journey product and does nothing until a report with at least one
    /// product has arrived.
    /// </summary>
    public class QuoteJourneyBehavior : IQuoteJourneyBehavior, IQuoteJourneyRemoteUpdateListener
    {
        /// <summary>
        /// This value is in milliseconds for CancellationTokenSource, so start and rediscover calls
        /// are cancelled after 10 seconds.
        /// </summary>
        private const int QuoteJourneyStartTimeout = 10 * 1000;

        private readonly IQuoteJourneyService _quoteJourneyService;
        private readonly IQuoteJourneyDemandValidator _quoteJourneyDemandValidator;
        private readonly IEventBusPublisher _eventBusPublisher;

        /// <summary>
        /// Each pushed report replaces this wholesale, and all product, demand and status reads go
        /// through it, so it can be null or empty before the first usable push.
        /// </summary>
        protected QuoteJourneyReport JourneyReport { get; set; }

        /// <summary>
        /// Groups remote statuses under the journey status they map to. Suspended is absent because
        /// MapRemoteStatusToJourneyStatus resolves it from demand state, and any remote status not
        /// listed maps to default(QuoteJourneyStatus).
        /// </summary>
        private readonly IDictionary<QuoteJourneyStatus, List<QuoteJourneyRemoteStatus>> _remoteStatusLookup =
            new Dictionary<QuoteJourneyStatus, List<QuoteJourneyRemoteStatus>>
            {
                {
                    QuoteJourneyStatus.Completed, new List<QuoteJourneyRemoteStatus>
                    {
                        QuoteJourneyRemoteStatus.Completed,
                        QuoteJourneyRemoteStatus.PersistInterruption
                    }
                },
                {
                    QuoteJourneyStatus.Cancelled, new List<QuoteJourneyRemoteStatus>
                    {
                        QuoteJourneyRemoteStatus.Cancelled,
                        QuoteJourneyRemoteStatus.AbandonInterruption
                    }
                },
                {
                    QuoteJourneyStatus.Information, new List<QuoteJourneyRemoteStatus>
                    {
                        QuoteJourneyRemoteStatus.Created,
                        QuoteJourneyRemoteStatus.Initiation,
                        QuoteJourneyRemoteStatus.Active,
                        QuoteJourneyRemoteStatus.BeginInterruption,
                        QuoteJourneyRemoteStatus.ContinueInterruption
                    }
                }
            };

        /// <summary>
        /// Groups service error types by the journey error they report. Matching compares exact
        /// runtime types, so a subclass of a listed type is not matched and falls back to
        /// default(QuoteJourneyError).
        /// </summary>
        private readonly IDictionary<QuoteJourneyError, List<Type>> _retrievalStatusErrorLookup = new Dictionary<QuoteJourneyError, List<Type>>
        {
            {
                QuoteJourneyError.AuthenticationFailure, new List<Type>
                {
                    typeof(NotAuthenticatedServiceError)
                }
            },
            {
                QuoteJourneyError.ConnectionFailure, new List<Type>
                {
                    typeof(NoInternetConnectionServiceError),
                    typeof(RealTimeConnectionServiceError),
                    typeof(TimeOutServiceError),
                    typeof(ConnectionServiceError),
                    typeof(UnknownConnectionServiceError)
                }
            },
            {
                QuoteJourneyError.ResultParsingFailure, new List<Type>
                {
                    typeof(ParseServiceError)
                }
            }
        };

        public QuoteJourneyBehavior(IQuoteJourneyService quoteJourneyService, IQuoteJourneyDemandValidator quoteJourneyDemandValidator,
            IEventBusPublisher eventBusPublisher)
        {
            _quoteJourneyService = quoteJourneyService;
            _quoteJourneyDemandValidator = quoteJourneyDemandValidator;
            _eventBusPublisher = eventBusPublisher;
        }

        public virtual async Task StartJourney(QuoteJourneyContext context)
        {
            Throw.IfNull(context, nameof(context));
            Throw.IfNullOrEmpty(context.ProductCode, nameof(context.ProductCode));

            // Starting needs no existing report; the first report arrives through the listener.
            using (var cancellationTokenSource = new CancellationTokenSource(QuoteJourneyStartTimeout))
            {
                // Passing this registers the behavior for later report pushes, and the token
                // source is disposed once the await completes. A failed result is published as a
                // mapped error event rather than thrown.
                var journeyResult = await _quoteJourneyService.StartQuoteJourney(context, this, cancellationTokenSource.Token);
                if (journeyResult.Error != null)
                {
                    _eventBusPublisher.PublishEvent(new QuoteJourneyErrorEvent(MapJourneyRetrievalStatusToError(journeyResult.Error)));
                }
            }
        }

        /// <summary>
        /// Follows the same flow as StartJourney for a journey known only by its id, with the same
        /// timeout and error mapping. A successful result publishes nothing here, because
        /// JourneyReport is set only by OnQuoteJourneyUpdated.
        /// </summary>
        public async Task RediscoverJourney(string journeyId)
        {
            Throw.IfNullOrEmpty(journeyId, nameof(journeyId));

            using (var cancellationTokenSource = new CancellationTokenSource(QuoteJourneyStartTimeout))
            {
                var journeyResult = await _quoteJourneyService.RediscoverQuoteJourney(journeyId, this, cancellationTokenSource.Token);
                if (journeyResult.Error != null)
                {
                    _eventBusPublisher.PublishEvent(new QuoteJourneyErrorEvent(MapJourneyRetrievalStatusToError(journeyResult.Error)));
                }
            }
        }

        /// <summary>
        /// Looks up the demand by id among the first product's demands, skipping locked ones, then
        /// writes the parsed value into it and sends it to the service. A missing or locked demand
        /// raises no error, and the current state is republished unchanged.
        /// </summary>
        public async Task UpdateJourney(string demandId, string demandValue)
		{
            Throw.IfNullOrEmpty(demandId, nameof(demandId));

            if (HasValidReport())
            {
                var demand = JourneyReport?.JourneyProducts[0].Demands.FirstOrDefault(jpr => jpr.Id == demandId && !jpr.IsLocked);
                if (demand != null)
                {
                    // This mutates the demand object inside JourneyReport itself, so the held
                    // report carries the new value before the service answers.
                    UpdateDemand(demandValue, demand);

                    var updateResult = await _quoteJourneyService.UpdateJourney(JourneyReport?.JourneyProducts[0].ProductId, demand);
                    if (updateResult.Error != null)
                    {
                        // Every service failure here becomes ConnectionFailure, whereas start and
                        // rediscover map the error's type.
                        _eventBusPublisher.PublishEvent(new QuoteJourneyErrorEvent(QuoteJourneyError.ConnectionFailure));
                    }
                    else
                    {
                        // Publishes the report held after the await, which may be a newer one if
                        // the listener was called during the service call.
                        OnJourneyUpdated();
                    }
                }
                else
                {
                    OnJourneyUpdated();
                }
            }
        }

        /// <summary>
        /// Sends Complete only while the journey maps to Confirmation, meaning the remote status is
        /// Suspended and no demand needs revalidation. In any other status the current state is
        /// republished instead.
        /// </summary>
        public async Task CompleteJourney()
        {
            if (HasValidReport())
            {
                if (MapRemoteStatusToJourneyStatus(JourneyReport.Status) == QuoteJourneyStatus.Confirmation)
                {
                    var updateResult = await _quoteJourneyService.SendJourneyCommand(JourneyReport?.JourneyProducts[0].ProductId, QuoteJourneyProductCommandType.Complete);
                    if (updateResult.Error != null)
                    {
                        _eventBusPublisher.PublishEvent(new QuoteJourneyErrorEvent(QuoteJourneyError.ConnectionFailure));
                    }
                    else
                    {
                        ContinueJourney();
                    }
                }
                else
                {
                    OnJourneyUpdated();
                }
            }
        }

        public async Task BeginJourneySpeculation()
        {
            await HandleSpeculationCommand(QuoteJourneyProductCommandType.Speculate);
        }

        public async Task AbandonJourneySpeculation()
        {
            await HandleSpeculationCommand(QuoteJourneyProductCommandType.Abandon);
        }

        public async Task PersistJourneySpeculation()
        {
            await HandleSpeculationCommand(QuoteJourneyProductCommandType.Persist);
        }

        /// <summary>
        /// Stores the pushed report even when it is null or has no products, which turns every
        /// other operation into a no-op until a usable report arrives. Only a usable report is
        /// published.
        /// </summary>
        public Task OnQuoteJourneyUpdated(QuoteJourneyReport journeyReport)
        {
            JourneyReport = journeyReport;

            if (HasValidReport())
            {
                OnJourneyUpdated();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// A TimeOutServiceError yields ConnectionFailure, and a ParseServiceError yields
        /// ResultParsingFailure. Callers pass a non-null error, since GetType on null would throw.
        /// </summary>
        protected QuoteJourneyError MapJourneyRetrievalStatusToError(ServiceError error)
        {
            return _retrievalStatusErrorLookup.Where(lookup => lookup.Value.Any(lookUpStatus => lookUpStatus == error.GetType()))
                .Select(lookup => lookup.Key).FirstOrDefault();
        }

        /// <summary>
        /// Callers check HasValidReport first, because this line indexes the first product and
        /// reads Status without a null guard.
        /// </summary>
        private void OnJourneyUpdated()
        {
            _eventBusPublisher.PublishEvent(new QuoteJourneyUpdatedEvent(JourneyReport?.JourneyProducts[0].Demands, MapRemoteStatusToJourneyStatus(JourneyReport.Status)));
        }

        /// <summary>
        /// A non-empty QuoteReference on the first product's quote result publishes the completed
        /// event with that result. Otherwise the current state is republished.
        /// </summary>
        private void ContinueJourney()
        {
            if (JourneyReport.JourneyProducts[0].QuoteResult.QuoteReference.IsNotNullOrEmpty())
            {
                _eventBusPublisher.PublishEvent(new QuoteJourneyCompletedEvent(JourneyReport?.JourneyProducts[0].QuoteResult));
            }
            else
            {
                OnJourneyUpdated();
            }
        }

        /// <summary>
        /// Sends Speculate, Abandon or Persist for the first product. Success publishes nothing
        /// here, since status changes come only through OnQuoteJourneyUpdated, where
        /// PersistInterruption maps to Completed and AbandonInterruption to Cancelled.
        /// </summary>
        private async Task HandleSpeculationCommand(QuoteJourneyProductCommandType speculationCommand)
        {
            if (HasValidReport())
            {
                var updateResult = await _quoteJourneyService.SendJourneyCommand(JourneyReport?.JourneyProducts[0].ProductId, speculationCommand);
                if (updateResult.Error != null)
                {
                    _eventBusPublisher.PublishEvent(new QuoteJourneyErrorEvent(QuoteJourneyError.ConnectionFailure));
                }
            }
        }

        /// <summary>
        /// The validator reports any failed requirement as its own event. Text is stored as given,
        /// and a date that DateTime.TryParse rejects in the current culture becomes null. A boolean
        /// is true only when bool.TryParse reads it as true, so "TRUE" gives true and "yes" gives
        /// false. Other demand types are left unchanged.
        /// </summary>
        private void UpdateDemand(string value, QuoteJourneyProductDemand demand)
        {
            var valueSuccessfullyParsed = true;
            _quoteJourneyDemandValidator.ValidateDemandInput(demand, value);

            switch (demand)
            {
                case TextualProductDemand textualProductDemand:
                    textualProductDemand.Text = value;
                    break;
                case DateProductDemand dateProductDemand:
                    valueSuccessfullyParsed = DateTime.TryParse(value, out DateTime enteredDate);
                    dateProductDemand.Date = valueSuccessfullyParsed ? enteredDate : (DateTime?) null;
                    break;
                case BooleanProductDemand booleanProductDemand:
                    valueSuccessfullyParsed = bool.TryParse(value, out var flag);

                    booleanProductDemand.Flag = (valueSuccessfullyParsed && flag);

                    break;
            }
        }

        /// <summary>
        /// Suspended with one demand in RevalidationRequired gives Revalidation, and Suspended with
        /// none gives Confirmation. PersistInterruption gives Completed through the lookup.
        /// </summary>
        private QuoteJourneyStatus MapRemoteStatusToJourneyStatus(QuoteJourneyRemoteStatus remoteStatus)
        {
            var demandStatus = default(QuoteJourneyStatus);

            if (remoteStatus == QuoteJourneyRemoteStatus.Suspended)
            {
                // The == true turns a null from a missing report into false, so a suspended status
                // without a report maps to Confirmation.
                demandStatus = JourneyReport?.JourneyProducts[0].Demands.Any(demand => demand.Status == QuoteJourneyProductDemandStatus.RevalidationRequired) == true
                    ? QuoteJourneyStatus.Revalidation
                    : QuoteJourneyStatus.Confirmation;
            }
            else
            {
                demandStatus = _remoteStatusLookup.Where(lookup => lookup.Value.Any(lookUpStatus => lookUpStatus == remoteStatus))
                    .Select(lookup => lookup.Key).FirstOrDefault();
            }

            return demandStatus;
        }

        private bool HasValidReport()
        {
            // A null product list makes the comparison null, which counts as false.
            return JourneyReport != null && JourneyReport.JourneyProducts?.Count > 0;
        }
    }
}
