/*
 * Resumes or starts a quote journey through the injected behavior when the command runs; callers
 * set JourneyId or JourneyContext beforehand.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Quote;
using Bellalin.Mobile.Models.Quotes;

namespace Bellalin.Mobile.ViewModels.Operations.Quotes
{
    public class QuoteJourneyOperation : IQuoteJourneyOperation
    {
        private readonly IQuoteJourneyBehavior _quoteJourneyBehavior;

        public string JourneyId { get; set; }

        public QuoteJourneyContext JourneyContext { get; set; }

        /// <summary>
        /// Each read of this property builds a new command instance wrapping DoStartQuoteJourney.
        /// </summary>
        public IAsyncCommand StartQuoteJourneyCommand =>
            new NonMvvmCrossAsyncCommand(DoStartQuoteJourney);

        public QuoteJourneyOperation(IQuoteJourneyBehavior quoteJourneyBehavior)
        {
            _quoteJourneyBehavior = quoteJourneyBehavior;
        }

        private async Task DoStartQuoteJourney()
        {
            // A non-empty JourneyId takes precedence, and the context is then ignored; with
            // neither usable, nothing happens.
            if (JourneyId.IsNotNullOrEmpty())
            {
                await _quoteJourneyBehavior.RediscoverJourney(JourneyId);
            }
            else if (IsJourneyContextIsValid())
            {
                await _quoteJourneyBehavior.StartJourney(JourneyContext);
            }
        }

        /// <summary>
        /// A null context or a null product code fails this check, while an empty product code
        /// still passes.
        /// </summary>
        private bool IsJourneyContextIsValid() => JourneyContext?.ProductCode != null;
    }
}
