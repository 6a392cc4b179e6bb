/*
 * Checks that LoadBeneficiaries calls its callback with an error result when the load cannot go
 * ahead, rather than never calling it.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Pension.Model;
using Xunit;

namespace Midlife.Tests.Services
{
    public class PensionDataTests
    {
        [Fact]
        public async Task ALoadThatFailsStillReportsAFailedResultToItsCallback()
        {
            var container = ServicesTestHost.CreateContainer(ServicesTestHost.ServerConfiguration("http://127.0.0.1:9/"));
            container.RegisterInstance<IBasicRepository<Customer>>(new BasicInMemoryRepository<Customer>());
            var behavior = container.Resolve<IPensionDetailsDataBehavior>();
            // The callback completes this source, so the wait below sees the result the callback
            // was given.
            var finished = new TaskCompletionSource<ServiceResult<BeneficiariesResult>>();

            // No stored customer holds this policy, so the load has no secure number to ask for.
            behavior.LoadBeneficiaries("P1", result => finished.SetResult(result));

            // A callback that is never called makes the test fail here after 10 s.
            var reported = await finished.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.NotNull(reported.Error);
        }
    }
}
