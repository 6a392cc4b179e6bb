/*
 * Registers the quote journey behaviors with the app container: the journey behavior, demand
 * validator and validator factory are registered lazily as instances, and the web journey behavior
 * as a type. Only when the injection configuration marks a stand-alone build does it also add
 * three named command processors for quote journey report responses and a named stand-alone hub
 * proxy processor.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.SignalR.Standalone;
using Bellalin.Mobile.Services.Quote.Models;

namespace Bellalin.Mobile.Behaviors.Quote.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IQuoteJourneyBehavior, QuoteJourneyBehavior>();
            container.LazyRegisterInstance<IQuoteJourneyDemandValidator, QuoteJourneyDemandValidator>();
            container.LazyRegisterInstance<IDemandValidatorFactory, DemandValidatorFactory>();
            container.RegisterType<IQuoteWebJourneyBehavior, QuoteWebJourneyBehavior>();

            // A null configuration is treated as not stand-alone, so none of the registrations
            // below are made.
            if (injectionConfiguration != null && injectionConfiguration.IsStandAloneBuild)
            {
                // The three processors share one interface, so each registration is keyed by the
                // processor's class name to tell them apart.
                container.RegisterType<ICommandProcessor<QuoteJourneyReportResponse>, RespondToDemandCommandProcessor>(
                    nameof(RespondToDemandCommandProcessor));

                container.RegisterType<ICommandProcessor<QuoteJourneyReportResponse>, ConnectJourneyCommandProcessor>(
                    nameof(ConnectJourneyCommandProcessor));

                container.RegisterType<ICommandProcessor<QuoteJourneyReportResponse>, SendProductCommandProcessor>(
                    nameof(SendProductCommandProcessor));

                // The hub proxy processor is likewise registered under its class name.
                container.RegisterType<IStandaloneHubProxyProcessor, QuoteEngineStandaloneHubProxyProcessor>(nameof(QuoteEngineStandaloneHubProxyProcessor));
            }
        }
    }
}
