/*
 * Answers hub method invocations through command processors, using a quote journey response read
 * from QuoteEngine.json. The constructor resolves all processors and loads the file at once. Each
 * invocation goes to the first processor that accepts the method, together with the cached
 * response, and a connect command first triggers a reload.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Components.SignalR.Standalone;
using Bellalin.Mobile.Services.Quote.Models;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Behaviors.Quote
{
    public class QuoteEngineStandaloneHubProxyProcessor : IStandaloneHubProxyProcessor
    {
        private const string QuoteEngineJsonFilename = "QuoteEngine.json";
        private const string ContentKey = "content";
        private const string JourneyDetailsKey = "journeyDetails";

        public IList<ICommandProcessor<QuoteJourneyReportResponse>> CommandProcessors { get; private set; }
        public QuoteJourneyReportResponse QuoteJourneyReportResponse { get; private set; }

        private readonly IResourceLoader _resourceLoader;

        public QuoteEngineStandaloneHubProxyProcessor(ILazyResolver<ICommandProcessor<QuoteJourneyReportResponse>> commandProcessors, IResourceLoader resourceLoader)
        {
            _resourceLoader = resourceLoader;
            // Resolved once; list order decides which processor wins when several accept a method.
            CommandProcessors = commandProcessors.ResolveAll();

            LoadQuoteEngineJson();
        }

        public bool ProcessMethodInvocation(Action<object> action, string method, params object[] args)
        {
            var result = false;

            // Only the first matching processor runs; false is returned when none matches.
            foreach (var commandProcessor in CommandProcessors)
            {
                if (commandProcessor.CanProcess(method))
                {
                    // Exact type comparison, so a subclass of ConnectJourneyCommandProcessor does
                    // not trigger the reload.
                    if (commandProcessor.GetType() == typeof(ConnectJourneyCommandProcessor))
                    {
                        LoadQuoteEngineJson();
                    }
                    result = commandProcessor.Process(action, QuoteJourneyReportResponse, args);
                    break;
                }
            }

            return result;
        }

        private void LoadQuoteEngineJson()
        {
            try
            {
                var jsonContentString = _resourceLoader.GetExternalFile(QuoteEngineJsonFilename);
                var jsonContentResult = JObject.Parse(jsonContentString);
                
                // A missing content or journeyDetails key makes GetValue return null and the
                // chained call throw, which the catch absorbs.
                QuoteJourneyReportResponse = jsonContentResult.GetValue(ContentKey)
                    .ToObject<JObject>()
                    .GetValue(JourneyDetailsKey)
                    .ToObject<QuoteJourneyReportResponse>();
            }
            catch (Exception e)
            {
                // Any failure is only logged, leaving QuoteJourneyReportResponse at its previous
                // value, or null if no load succeeded.
                Logger.Log($"QuoteEngine.json not found {e.Message}");
            }

        }
    }
}
