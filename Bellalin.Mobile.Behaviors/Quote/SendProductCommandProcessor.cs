/*
 * Handles the "SendProductCommand" id by accepting every call: Process returns true without
 * invoking the callback or touching the response.
 */
namespace Bellalin.Mobile.Behaviors.Quote
{
    using System;

    using Services.Quote.Models;

    using Components.SignalR.Standalone;

    public class SendProductCommandProcessor : CommandProcessor<QuoteJourneyReportResponse>
    {
        public override string CommandId() => "SendProductCommand";

        public override bool Process(Action<object> action, QuoteJourneyReportResponse response, params object[] args) => true;
    }
}
