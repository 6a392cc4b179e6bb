/*
 * Lets a developer view and edit server, SSO, content and session settings plus a Wiremock flag,
 * then save them back to stored configuration. CreateElements first loads the current values into
 * private fields through the configuration behavior and builds a form whose inputs start from
 * those values. Each input callback overwrites its field, so the fields are the only state shared
 * between the form and SaveConfiguration. On save, the fields are validated, written to four
 * configuration sections in turn, and used to choose an OAuth access definition before a result
 * popup is shown.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    using Bellalin.Mobile.Application.Support.Async;
    using Bellalin.Mobile.Application.Support.Async.Command;
    using Bellalin.Mobile.Application.Support.Configuration.Models;
    using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
    using Bellalin.Mobile.Application.Support.Extensions;
    using Bellalin.Mobile.Application.Support.Injection;
    using Bellalin.Mobile.Application.Support.Injection.Configuration;
    using Bellalin.Mobile.Behaviors.Developer;
    using Bellalin.Mobile.Presentation.Details.ViewModels;
    using Bellalin.Mobile.Presentation.Elements;
    using Bellalin.Mobile.Presentation.Popup;
    using Bellalin.Mobile.Presentation.Popup.ViewModels;
    using Bellalin.Mobile.ViewModels.Operations.Elements;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class EnvironmentConfigurationChangeOperation : BaseViewModelOperation,
        IElementViewModelOperation<ElementViewModelOperationModel>
    {
        private const string EnvironmentConfigurationTitle = "Change Environment Configuration";
        private const string BaseUrlPrompt = "Base URL:";
        private const string BaseSsoUrlPrompt = "Base SSO URL (should match base URL for SolsaVia):";
        private const string BaseContentUrlPrompt = "Base Content URL:";
        private const string SessionTimeoutPrompt = "Session Timeout (milliseconds):";
        private const string WiremockSupportPrompt = "Enable Wiremock Support:";
        private const string SaveActionName = "Save";
        private const string OkActionName = "Ok";
        private const string ConfigurationSavedMessage = "Configuration updated.";
        private const string InvalidBaseUrlMessage = "That doesn't look like a valid Base URL.";
        private const string InvalidBaseSsoUrlMessage = "That doesn't look like a valid Base SSO URL.";
        private const string InvalidBaseContentUrlMessage = "That doesn't look like a valid Base Content URL.";
        private const string InvalidSessionTimeoutMessage = "That doesn't look like a valid Session Timeout.";
        private const string AppResartMessage = "Some of your changes require an app restart to take affect.";
        /// <summary>
        /// Keys are matched as substrings of the base URL, and the first entry whose key appears
        /// wins. Order matters: "direct.bellalin" would also match hosts such as
        /// "direct.dev-bellalin.x" were it listed earlier, so the more specific keys must come
        /// first.
        /// </summary>
        private static readonly IDictionary<string, string> AccessDefinitionLookup =
            new Dictionary<string, string>
            {
                { "direct.dev-bellalin", "UKDCP_DEV_2" },
                { "direct.sys-bellalin", "UKDCP_SYS_2" },
                { "direct.rwy-bellalin", "UKDCP_SIT_2" },
                { "direct1.rwy-bellalin", "UKDCP_SIT_2" },
                { "direct.stg-bellalin", "UKDCP_UAT_2" },
                { "direct.pre-bellalin", "UKDCP_PPD_2" },
                { "direct-commissioning", "UKDCP_PRD_2" },
                { "direct.bellalin", "UKDCP_PRD_2" }
            };

        private readonly IConfigurationChangeBehavior _configurationChangeBehavior;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        /// <summary>
        /// Edited values, loaded in CreateElements, replaced by the input callbacks and read by
        /// SaveConfiguration; the session timeout is kept as text so whatever is typed survives
        /// until validation parses it.
        /// </summary>
        private string _baseContentDomain;
        private string _baseDomain;
        private string _baseSsoDomain;
        private string _sessionTimeout;
        private bool _wiremockSupportEnabled;

        public EnvironmentConfigurationChangeOperation(
            IConfigurationChangeBehavior configurationChangeBehavior,
            ISimplePopupPresenter simplePopupPresenter)
        {
            _configurationChangeBehavior = configurationChangeBehavior;
            _simplePopupPresenter = simplePopupPresenter;
        }

        /// <summary>
        /// Set by property injection; the check before the Wiremock switch treats a null value as a
        /// build that is not stand-alone.
        /// </summary>
        [InjectInto]
        public InjectionConfiguration InjectionConfiguration { get; set; }

        public IList<ElementCollectionViewModel> CreateElements(ElementViewModelOperationModel context)
        {
            // The loads come first because each input below is constructed with the field's
            // current value as its starting content.
            GetCurrentDomains();
            GetCurrentSessionTimeout();
            GetCurrentWiremockSupport();

            var elements =
                new List<ElementViewModel>
                {
                    new ElementTextViewModel(EnvironmentConfigurationTitle, ElementTextStyle.Heading2),
                    new ElementTextViewModel(BaseUrlPrompt),
                    new ElementTextInputViewModel(_baseDomain, onInput: (name, input) => UpdateBaseDomain(input), isBold: true),
                    new ElementTextViewModel(BaseSsoUrlPrompt),
                    new ElementTextInputViewModel(_baseSsoDomain, onInput: (name, input) => UpdateBaseSsoDomain(input), isBold: true),
                    new ElementTextViewModel(BaseContentUrlPrompt),
                    new ElementTextInputViewModel(_baseContentDomain, onInput: (name, input) => UpdateBaseContentDomain(input), isBold: true),
                    new ElementTextViewModel(SessionTimeoutPrompt),
                    new ElementTextInputViewModel(_sessionTimeout, null, null, (name, input) => UpdateSessionTimeout(input), InputMaskType.None, null, true, isBold: true)
                };

            // When the switch is hidden, _wiremockSupportEnabled keeps the loaded value, so saving
            // writes the stored flag back unchanged.
            if (InjectionConfiguration == null || !InjectionConfiguration.IsStandAloneBuild)
            {
                // The switch expects a task-returning callback, so the synchronous field update is
                // wrapped as an already completed task.
                elements.Add(new ElementSwitchInputViewModel(
                    WiremockSupportPrompt,
                    _wiremockSupportEnabled,
                    (vm, input) => TaskUtils.CompletedTaskFromAction(() => UpdateWiremockSupport(input))()));
            }

            // Save does nothing but show the form; only pressing this action runs validation and
            // writes configuration.
            elements.Add(new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(SaveConfiguration),
                CallToActionStyleType.Primary,
                SaveActionName,
                textStyle: ElementTextStyle.SmallHeading));

            return new List<ElementCollectionViewModel>
                       {
                           new ElementCollectionViewModel { Elements = elements }
                       };
        }

        private void GetCurrentDomains()
        {
            _configurationChangeBehavior.GetConfiguration<ServerConfiguration>(
                serverConfig =>
                    {
                        _baseDomain = serverConfig.BaseUrl;
                        _baseContentDomain = serverConfig.ContentBaseUrl;
                    });

            _configurationChangeBehavior.GetConfiguration<SsoConfiguration>(
                ssoConfig => { _baseSsoDomain = ssoConfig.BaseUrl; });
        }

        private void GetCurrentSessionTimeout()
        {
            _configurationChangeBehavior.GetConfiguration<SessionConfiguration>(
                sessConfig => { _sessionTimeout = sessConfig.CustomerSessionTimeoutMilliseconds.ToString(); });
        }

        private void GetCurrentWiremockSupport()
        {
            _configurationChangeBehavior.GetConfiguration<DeveloperFeaturesConfiguration>(
                devConfig => { _wiremockSupportEnabled = devConfig.WiremockSupportEnabled; });
        }

        private void UpdateBaseDomain(string newDomain)
        {
            _baseDomain = newDomain;
        }

        private void UpdateBaseSsoDomain(string newDomain)
        {
            _baseSsoDomain = newDomain;
        }

        private void UpdateBaseContentDomain(string newDomain)
        {
            _baseContentDomain = newDomain;
        }

        private void UpdateSessionTimeout(string timeout)
        {
            _sessionTimeout = timeout;
        }

        private void UpdateWiremockSupport(bool? enabled)
        {
            // A null switch state is treated as off: null gives false, true gives true.
            _wiremockSupportEnabled = enabled.HasValue && enabled.Value;
        }

        private async Task SaveConfiguration(string context)
        {
            // The || short-circuits, so with a bad base URL the timeout is not checked and only
            // the URL popups appear; nothing is written unless both checks pass.
            if (!ValidateNewDomains() || !ValidateSessionTimeout())
            {
                return;
            }

            var requiresAppRestart = false;

            // Sections are saved one after another; if an update throws, the sections after it
            // keep their old values and no popup is shown.
            await _configurationChangeBehavior.UpdateConfiguration<ServerConfiguration>(
                serverConfig =>
                {
                    serverConfig.BaseUrl = _baseDomain;
                    serverConfig.ContentBaseUrl = _baseContentDomain;
                });

            await _configurationChangeBehavior.UpdateConfiguration<SsoConfiguration>(
                ssoConfig => ssoConfig.BaseUrl = _baseSsoDomain);

            // Parse cannot meet unparsable text here because ValidateSessionTimeout already
            // required int.TryParse to succeed, e.g. "90000" becomes 90000.
            await _configurationChangeBehavior.UpdateConfiguration<SessionConfiguration>(
                sessConfig => sessConfig.CustomerSessionTimeoutMilliseconds = int.Parse(_sessionTimeout));

            await _configurationChangeBehavior.UpdateConfiguration<DeveloperFeaturesConfiguration>(
                devConfig =>
                    {
                        // The stored flag must be compared before it is overwritten on the next
                        // line; stored false and new true gives a restart notice.
                        requiresAppRestart = devConfig.WiremockSupportEnabled != _wiremockSupportEnabled;
                        devConfig.WiremockSupportEnabled = _wiremockSupportEnabled;
                    });

            if (AccessDefinitionLookup.Any(ad => _baseDomain.Contains(ad.Key)))
            {
                var definitionToUse = AccessDefinitionLookup.First(ad => _baseDomain.Contains(ad.Key));
                await _configurationChangeBehavior.UpdateConfiguration<OAuthConfiguration>(
                    oauth => oauth.AccessDefinition = definitionToUse.Value);
            }

            // The restart text is the saved message and the restart message joined in one string.
            ShowPopUp(requiresAppRestart ? "Configuration updated. Some of your changes require an app restart to take affect." : ConfigurationSavedMessage);
        }

        private bool ValidateNewDomains()
        {
            var isValid = true;

            if (_baseDomain.IsNullOrEmpty() || !Uri.TryCreate(_baseDomain, UriKind.Absolute, out _))
            {
                ShowPopUp(InvalidBaseUrlMessage);
                isValid = false;
            }
            
            // The base URL check runs on its own, so a bad base and a bad SSO URL give two popups
            // in a row.
            if (_baseSsoDomain.IsNullOrEmpty() || !Uri.TryCreate(_baseSsoDomain, UriKind.Absolute, out _))
            {
                ShowPopUp(InvalidBaseSsoUrlMessage);
                isValid = false;
            }
            else if (_baseContentDomain.IsNullOrEmpty() || !Uri.TryCreate(_baseContentDomain, UriKind.Absolute, out _))
            {
                ShowPopUp(InvalidBaseContentUrlMessage);
                isValid = false;
            }

            return isValid;
        }

        private bool ValidateSessionTimeout()
        {
            var isValid = true;

            // Anything int.TryParse rejects fails here, such as "1.5", "abc" or a value above
            // int.MaxValue.
            if (_sessionTimeout.IsNullOrEmpty() || !int.TryParse(_sessionTimeout, out _))
            {
                ShowPopUp(InvalidSessionTimeoutMessage);
                isValid = false;
            }

            return isValid;
        }

        private void ShowPopUp(string message)
        {
            // Every message uses the same one-button alert, whose Ok action only dismisses it.
            _simplePopupPresenter.ShowAlert(new AlertViewModel
            {
                Message = message,
                NeutralAction = new Tuple<string, IAsyncCommand>(
                    OkActionName,
                    new NonMvvmCrossAsyncCommand(() =>
                        {
                            _simplePopupPresenter.DismissAlert();
                            return Task.CompletedTask;
                        }))
            });
        }
    }
}
