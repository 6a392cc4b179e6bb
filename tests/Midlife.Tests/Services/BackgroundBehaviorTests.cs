/*
 * Drives background behaviours through the event bus against a local TestServer: a login recorder
 * that detaches after one recording, a configured trigger that matches on event data, a products
 * sync whose failed policy fetch is retried after the configured delay, and quotes fetched on
 * login and then read back by reference. Every wait is bounded by a semaphore, a request count or
 * WaitUntil, so a missing event fails the test by timeout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Behaviors.Analytics;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Behaviors.Customer;
using Bellalin.Mobile.Behaviors.NewBusiness;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.NewBusinessQuotes;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Midlife.Tests.Services
{
    public class BackgroundBehaviorTests
    {
        [Fact]
        public async Task ABehaviourStartedOnTheBusRecordsTheLoginWhenTheCustomerIsRetrievedAndThenDetaches()
        {
            // Every request gets an empty 204, so only the request log and the request count
            // matter here.
            using var server = new TestServer(request => (204, string.Empty));
            var container = ServicesTestHost.CreateContainer(ServicesTestHost.ServerConfiguration(server.BaseUrl));
            // The behaviour is registered under its own name before the startup process below
            // runs, so that process can pick it up.
            container.RegisterType<IBackgroundBehavior, RecordLoginBackgroundBehavior>(nameof(RecordLoginBackgroundBehavior));
            await container.Resolve<IAppEngineStartUpProcess>(nameof(BackgroundBehaviorStartUpProcess)).Run(container);
            var publisher = container.Resolve<IEventBusPublisher>();
            var runningBehaviors = container.Resolve<IReadOnlyRepository<RunningBackgroundBehaviorsReport>>();

            // Nothing is sent before the retrieval event, so no request may arrive within 200 ms.
            Assert.False(await server.WaitForRequestAsync(TimeSpan.FromMilliseconds(200)));
            publisher.PublishEvent(new CustomerRetrievalSuccessEvent(new Customer()));

            Assert.True(await server.WaitForRequestAsync(TimeSpan.FromSeconds(10)));
            // There must be exactly one request, and it goes to the record-login path set by
            // ServicesTestHost.ServerConfiguration.
            Assert.Equal(new[] { "POST /record-login" }, server.Requests.ToArray());
            // Polls the running behaviours report until the recorder is gone from it, so the
            // second event below is published only after it has detached.
            await WaitUntil(async () => !(await runningBehaviors.Get<RunningBackgroundBehaviorsReport>())
                .RunningBehaviors.Any(behavior => behavior is RecordLoginBackgroundBehavior));

            // Detached after the first recording: a later retrieval records nothing more.
            publisher.PublishEvent(new CustomerRetrievalSuccessEvent(new Customer()));
            // A silent 500 ms after the second event counts as nothing recorded.
            Assert.False(await server.WaitForRequestAsync(TimeSpan.FromMilliseconds(500)));
        }

        [Fact]
        public async Task AConfiguredTriggerRunsOnlyOnAnEventWithTheConfiguredValues()
        {
            // No TestServer is started here, because only the matching of events on the bus is
            // checked.
            var container = ServicesTestHost.CreateContainer(ServicesTestHost.ServerConfiguration("http://127.0.0.1:9/"));
            var configuration = new BackgroundBehaviorTriggerConfiguration();
            // The trigger names the event by its assembly-qualified type name and gives, as JSON,
            // the property values that a published event must carry to match.
            configuration.Triggers.Add(new BackgroundBehaviorTrigger
            {
                EventName = typeof(CustomerRetrievalStageChangedEvent).AssemblyQualifiedName,
                EventData = JObject.FromObject(new { CustomerRetrievalStage = CustomerRetrievalStage.Customer })
            });
            var triggers = container.Resolve<IBackgroundBehaviorTriggerBuilder>().BuildTriggerEvents(configuration);
            var matched = new SemaphoreSlim(0);
            // Each matching event releases the semaphore once, so the semaphore's count tells how
            // many events matched.
            container.Resolve<IRuntimeEventFilter>().ConnectToEventsThatMatch(container.Resolve<IEventBus>(), triggers, () => matched.Release());
            var publisher = container.Resolve<IEventBusPublisher>();

            publisher.PublishEvent(new CustomerRetrievalStageChangedEvent(CustomerRetrievalStage.GettingCustomerDetails));
            // This event has the same type but a different stage value, so there must be no
            // release within 300 ms.
            Assert.False(await matched.WaitAsync(TimeSpan.FromMilliseconds(300)));

            publisher.PublishEvent(new CustomerRetrievalStageChangedEvent(CustomerRetrievalStage.Customer));
            Assert.True(await matched.WaitAsync(TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public async Task AProductsSyncThatLeavesAPolicyFailedRetriesItOnlyOnceTheRetryDelayHasPassed()
        {
            // Every request fails with a 500, so each policy fetch leaves the policy failed.
            using var server = new TestServer(request => (500, "{}"));
            var configuration = ServicesTestHost.ServerConfiguration(server.BaseUrl);
            configuration.Api.GetPolicyPath = "policies/";
            // The initial and maximum retry delays are both set to 600 ms, and the test expects
            // the retry no sooner than 400 ms after the first request, which leaves 200 ms of
            // slack for timing.
            configuration.Api.ExponentialRetryInitialMilliseconds = 600;
            configuration.Api.ExponentialRetryMaxMilliseconds = 600;
            var container = ServicesTestHost.CreateContainer(configuration);
            // One stored product, policy P1 with secure number S1, gives the sync a policy to
            // fetch.
            container.RegisterInstance<IBasicRepository<Customer>>(new BasicInMemoryRepository<Customer>());
            await container.Resolve<IBasicRepository<Customer>>().Update(new Customer
            {
                Products = new List<Product> { new Product { PolicyNumber = "P1", SecurePolicyNumber = "S1" } }
            });
            // The behaviour is built and triggered by hand instead of through the startup process,
            // with the stage-Customer trigger and a callback that does nothing.
            var behavior = container.ConstructInstance<ProductsSyncBackgroundBehavior>();
            behavior.TriggerConfiguration = new BackgroundBehaviorTriggerConfiguration();
            behavior.TriggerConfiguration.Triggers.Add(new BackgroundBehaviorTrigger
            {
                EventName = typeof(CustomerRetrievalStageChangedEvent).AssemblyQualifiedName,
                EventData = JObject.FromObject(new { CustomerRetrievalStage = CustomerRetrievalStage.Customer })
            });
            behavior.AttachToBus(container.Resolve<IEventBus>(), _ => { });

            container.Resolve<IEventBusPublisher>().PublishEvent(new CustomerRetrievalStageChangedEvent(CustomerRetrievalStage.Customer));

            Assert.True(await server.WaitForRequestAsync(TimeSpan.FromSeconds(10)));
            // Timing starts when the first request arrives, so it measures the gap until the
            // retry's request.
            var sinceFirstSync = Stopwatch.StartNew();
            Assert.True(await server.WaitForRequestAsync(TimeSpan.FromSeconds(10)));
            Assert.True(sinceFirstSync.ElapsedMilliseconds >= 400, $"retried after {sinceFirstSync.ElapsedMilliseconds} ms");
        }

        [Fact]
        public async Task QuotesRetrievedAfterALoginAreFoundByTheirReference()
        {
            // Every request gets the same body, one motor quote with reference Q1.
            using var server = new TestServer(request => (200,
                "{\"MotorQuotes\":[{\"QuoteReference\":\"Q1\",\"PolicyStartDate\":\"01/01/2099\",\"AnnualPremium\":300}]}"));
            var configuration = ServicesTestHost.ServerConfiguration(server.BaseUrl);
            configuration.Api.QuoteRetrievalPath = "quotes";
            var container = ServicesTestHost.CreateContainer(configuration);
            // A single in-memory quotes repository instance is shared by the retrieval and by the
            // lookup below.
            container.RegisterInstance<IBasicRepository<NewBusinessQuotes>>(new BasicInMemoryRepository<NewBusinessQuotes>());
            var retrieved = new SemaphoreSlim(0);
            // The success event releases the semaphore, which marks when the retrieved quotes are
            // ready to look up.
            container.Resolve<IEventBus>().Connect<NewBusinessQuotesRetrievalSuccessEvent>(_ => retrieved.Release());
            container.ConstructInstance<NewBusinessQuotesRetrievalBackgroundBehavior>().AttachToBus(container.Resolve<IEventBus>(), _ => { });

            container.Resolve<IEventBusPublisher>().PublishEvent(new LoginSuccessEvent());
            Assert.True(await retrieved.WaitAsync(TimeSpan.FromSeconds(10)));

            // A separate behaviour instance looks up the quote, so the quote must come from what
            // the retrieval stored and not from the retrieval's own state.
            var quote = await container.ConstructInstance<NewBusinessQuotesRetrievalBehavior>().GetQuote("Q1");
            Assert.Equal("Q1", quote.ResultData.Quote?.QuoteReference);
        }

        /// <summary>
        /// Checks the condition first and then every 20 ms, and fails the test through Assert once
        /// 10 s pass without it holding.
        /// </summary>
        private static async Task WaitUntil(Func<Task<bool>> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (!await condition())
            {
                Assert.True(DateTime.UtcNow < deadline, "condition not met in time");
                await Task.Delay(20);
            }
        }
    }
}
