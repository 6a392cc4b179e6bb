/*
 * Builds the password reset step over the app's real recovery services, pointed at a local server
 * that answers every request with status 500. The test then types a new password, awaits the
 * step's action command, and checks that one update request went out and that the model's
 * update-result callback ran before its continue command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Authentication.Recovery;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Services.Authentication.Recovery;
using Bellalin.Mobile.ViewModels.Operations.PasswordValidation;
using Bellalin.Mobile.ViewModels.Operations.Recovery;
using Bellalin.Mobile.ViewModels.Resources.Recovery;
using Midlife.Tests.App;
using Midlife.Tests.Services;
using Xunit;

namespace Midlife.Tests.ViewModels
{
    [Collection(AppCollection.Name)]
    public class PasswordRecoveryTests
    {
        /// <summary>
        /// The reset step as the recovery flow builds it, over the app's own update service. The app
        /// signs no one in, so it loads no OAuth settings (the service reads them) and has no
        /// account behaviour (the password update does not use it).
        /// </summary>
        private static PasswordRecoveryResetOperation CreateResetOperation(ViewModelTestHost host, string serverUrl)
        {
            var configuration = ServicesTestHost.ServerConfiguration(serverUrl);
            configuration.Api.UpdatePasswordPath = "update-password";
            var container = host.Resolve<IAppContainer>();
            // Both registrations come before the services are resolved below.
            container.ReplaceRegisteredInstance(configuration);
            container.RegisterInstance(new OAuthConfiguration());
            var behavior = new PasswordRecoveryBehavior(host.Resolve<IForgottenPasswordService>(), host.Resolve<IUpdatePasswordService>(),
                host.Resolve<IEventBusPublisher>(), host.Resolve<ICancellationTokenSourceProvider>(), configuration, null);
            return new PasswordRecoveryResetOperation(behavior, host.Resolve<IPasswordRecoveryResources>(), host.Resolve<IPasswordValidator>());
        }

        [Fact]
        public async Task ConfirmingANewPasswordMovesOnOnlyOnceTheUpdateResultIsKnown()
        {
            // Even an error answer has to reach the update-result callback before the step
            // continues.
            using var server = new TestServer(request => (500, "{}"));
            var operation = CreateResetOperation(ViewModelTestHost.Start(), server.BaseUrl);
            var steps = new List<string>();
            // Both callbacks append to the shared list, which records the order in which they run.
            var model = new CredentialsRecoveryOperationModel
            {
                ActivationCode = "123456",
                OnUpdatePasswordResult = result => { steps.Add("result"); return Task.CompletedTask; },
                ContinueCommand = new NonMvvmCrossAsyncCommand(() => { steps.Add("continue"); return Task.CompletedTask; })
            };

            // Flattens sections, then collections, into one list of elements.
            var elements = operation.CreateElementSections(model)
                .SelectMany(s => s.ElementCollections).SelectMany(c => c.Elements).ToList();
            // Single throws unless the step shows exactly one text input.
            elements.OfType<ElementInteractiveTextInputViewModel>().Single().Text = "New-passw0rd!";
            // Awaiting the async command itself, not a fire-and-forget Execute, lets the asserts
            // run only after the whole update chain has finished.
            await ((IAsyncCommand<string>)elements.OfType<ElementActionViewModel>().Single().Command).ExecuteAsync(null);

            Assert.Single(server.Requests);
            // The order matters: "continue" before "result" would mean the step moved on before
            // the update was known.
            Assert.Equal(new[] { "result", "continue" }, steps);
        }
    }
}
