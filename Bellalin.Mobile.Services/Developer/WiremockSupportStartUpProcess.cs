/*
 * A start-up process that, when developer features enable Wiremock support, swaps the container's
 * IOAuthLoginService registration for WiremockOAuthLoginService. Run checks developer mode, then
 * whether the configuration can be resolved, then the flag, so a missing configuration leaves the
 * registration untouched. The work is synchronous, so it returns an already completed task.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Developer;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Services.Authentication.Login;

namespace Bellalin.Mobile.Services.Developer
{
    public class WiremockSupportStartUpProcess : IAppEngineStartUpProcess
    {
        #region Interface Implementations

        public AppEngineStartUpProcessType Type => AppEngineStartUpProcessType.Awaitable;

        public AppEngineStartUpProcessPriority Priority => AppEngineStartUpProcessPriority.High;

        public Task Run(IAppContainer appContainer)
        {
            DeveloperMode.IfActive(() =>
            {
                if (appContainer.CanResolve<DeveloperFeaturesConfiguration>())
                {
                    var developerFeatures = appContainer.Resolve<DeveloperFeaturesConfiguration>();
                    if (developerFeatures.WiremockSupportEnabled)
                    {
                        appContainer.ReplaceRegisteredType<IOAuthLoginService, WiremockOAuthLoginService>();
                    }
                }
            });

            return Task.CompletedTask;
        }

        /// <summary>
        /// Logs the same message whether or not the registration was replaced.
        /// </summary>
        public void LogCurrentState() => Logger.Log("Wiremock support checked.");

        #endregion
    }
}
