/*
 * Command processor for the "ConnectJourney" command id that accepts every call.
 */
using System;

using Bellalin.Mobile.Components.SignalR.Standalone;
using Bellalin.Mobile.Services.Quote.Models;

namespace Bellalin.Mobile.Behaviors.Quote
{
    public class ConnectJourneyCommandProcessor : CommandProcessor<QuoteJourneyReportResponse>
    {
        public override string CommandId() => "ConnectJourney";

        /// <summary>
        /// Always reports success; the action, response and arguments are never read.
        /// </summary>
        public override bool Process(Action<object> action, QuoteJourneyReportResponse response, params object[] args) => true;
    }
}
