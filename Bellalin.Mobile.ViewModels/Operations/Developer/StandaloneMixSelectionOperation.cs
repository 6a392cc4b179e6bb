/*
 * Shows a developer screen that chooses which APIs use simulated responses in a Standalone build.
 * It keeps two configured path lists, one enabled and one disabled. CreateElements gathers the
 * known API names from the simulated response registry into a sorted map. It then builds one
 * section that lists each configured API list, a picker to add names and a Clear action. Every
 * change goes through the configuration behavior, then rebuilds section 0 through the stored
 * context's element updater and shows a popup. CreateElements must run before any action, because
 * the actions rely on `_context` and `_apiMap`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.Behaviors.Developer;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Components.Http.Connection.Simulated;

namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    public class StandaloneMixSelectionOperation : BaseViewModelOperation,
        Elements.IElementViewModelOperation<ElementViewModelOperationModel>
    {
        private const string NotAStandaloneBuildMessage = "This doesn't seem to be a Standalone build.";
        private const string ApiPropertySuffix = "Path";

        private const string EnabledApisTitle = "APIs Enabled for Standalone";
        private const string EnabledApisExplanation = "The following APIs are enabled for Standalone, meaning all other APIs are using real requests";
        private const string NoApisEnabledMessage = "No specific APIs are enabled for Standalone, meaning all APIs are enabled by default";
        /// <summary>
        /// Doubles as the mode key passed to UpdateStandaloneMix and ClearCurrentApiList. Only an
        /// exact match selects the enabled list, and any other value selects the disabled list.
        /// </summary>
        private const string EnableActionName = "Enable";

        private const string DisabledApisTitle = "APIs Disabled for Standalone";
        private const string DisabledApisExplanation = "The following APIs are disabled for Standalone, meaning all other APIs are using Standalone";
        private const string NoApisDisabledMessage = "No specific APIs are disabled for Standalone, meaning all APIs are enabled by default";
        private const string DisableActionName = "Disable";

        private const string DefaultStandaloneActionName = "Set Default Standalone Behaviour";
        private const string InvalidConfigurationMessage = "It's not valid to define both enabled and disabled APIs";
        private const string ConfigurationSavedMessage = "Configuration Saved!";
        private const string ClearActionName = "Clear";
        private const string OkActionName = "Ok";

        /// <summary>
        /// Stored by CreateElements and read later by the action handlers to push rebuilt sections
        /// into the screen.
        /// </summary>
        private ElementViewModelOperationModel _context;
        /// <summary>
        /// Sorted list of every static and dynamic simulated response name. It is filled only on
        /// the Standalone path, so the list-building methods assume BuildApiMap has run.
        /// </summary>
        private IList<string> _apiMap;

        private readonly IConfigurationChangeBehavior _configurationChangeBehavior;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly ISimulatedResponseRegistry _simulatedResponseRegistry;

        /// <summary>
        /// Filled by injection rather than the constructor. A null value is treated the same as a
        /// non-Standalone build.
        /// </summary>
        [InjectInto(null)]
        public InjectionConfiguration InjectionConfiguration
        {
            get;
            set;
        }

        public StandaloneMixSelectionOperation(IConfigurationChangeBehavior configurationChangeBehavior,
            ISimplePopupPresenter simplePopupPresenter,
            ISimulatedResponseRegistry simulatedResponseRegistry)
        {
            _configurationChangeBehavior = configurationChangeBehavior;
            _simplePopupPresenter = simplePopupPresenter;
            _simulatedResponseRegistry = simulatedResponseRegistry;
        }

        public IList<ElementCollectionViewModel> CreateElements(ElementViewModelOperationModel context)
        {
            IList<ElementCollectionViewModel> elementCollections = null;
            // The `?? false` keeps a missing configuration on the non-Standalone branch instead of
            // throwing.
            if(InjectionConfiguration?.IsStandAloneBuild ?? false)
            {
                BuildApiMap();
                elementCollections = CreateElementsForStandaloneMix();
            }
            else
            {
                elementCollections = CreateElementsForNonStandaloneBuild();
            }
            _context = context;
            return elementCollections;
        }

        private IList<ElementCollectionViewModel> CreateElementsForNonStandaloneBuild() => new List<ElementCollectionViewModel>
        {
            new ElementCollectionViewModel
            {
                Elements = new List<ElementViewModel>
                {
                    new ElementTextViewModel(
                        NotAStandaloneBuildMessage,
                        ElementTextStyle.HeadlineTwo,
                        alignment: Alignment.Center)
                }
            }
        };

        private IList<ElementCollectionViewModel> CreateElementsForStandaloneMix()
        {
            var elementCollections = new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = new List<ElementViewModel>()
                }
            };

            _configurationChangeBehavior.GetConfiguration<DeveloperFeaturesConfiguration>(devFeatureConfig =>
            {
                var enabledApiElements =
                    CreateElementsForApiList(EnabledApisTitle, EnabledApisExplanation,
                        devFeatureConfig.StandaloneEnabledPaths, NoApisEnabledMessage, EnableActionName);

                var disabledApiElements =
                    CreateElementsForApiList(DisabledApisTitle, DisabledApisExplanation,
                        devFeatureConfig.StandaloneDisabledPaths, NoApisDisabledMessage, DisableActionName);
                elementCollections[0].Elements = enabledApiElements.Concat(disabledApiElements).ToList();
            });

            // The command ignores its string argument and resets both lists.
            var saveDefaultStandaloneBehaviourCommand =
                NonMvvmCrossAsyncCommand<string>.CommandFromAction<string>(ctx => SetDefaultStandaloneBehaviour());

            elementCollections[0].Elements.Add(new ElementActionViewModel(
                saveDefaultStandaloneBehaviourCommand,
                CallToActionStyleType.Tertiary,
                DefaultStandaloneActionName));

            return elementCollections;
        }

        private void BuildApiMap()
        {
            var apiMapList = new List<string>();

            // Static names and dynamic name formats go into one list. A name present in both
            // sources would appear twice.
            apiMapList.AddRange(_simulatedResponseRegistry.GetStaticResponseNames());
            apiMapList.AddRange(_simulatedResponseRegistry.GetDynamicResponseNameFormats());

            // Ordinal-insensitive default string ordering keeps the picker and the listed names
            // alphabetical.
            _apiMap = apiMapList.OrderBy(response => response).ToList();
        }

        /// <summary>
        /// Builds one block: a title, either an explanation plus the configured names or an
        /// empty-list message, a picker of the remaining names, and a Clear button. `ctaText`
        /// selects both the label and which list the picker and Clear act on.
        /// </summary>
        private IList<ElementViewModel> CreateElementsForApiList(string title, string listExplanation,
            IList<string> currentApis, string emptyListExplanation, string ctaText)
        {
            var elements = new List<ElementViewModel>
            {
                new ElementTextViewModel(
                    title,
                    ElementTextStyle.HeadlineTwo,
                    alignment: Alignment.Center)
            };

            var currentApiList = new List<string>();

            if (currentApis.Any())
            {
                // Walks the sorted map and keeps the names that the configuration contains.
                // Configured paths that are absent from the map are not shown, and output follows
                // map order. Example: map [A, B, C] with configured [C, X] shows only "C".
                currentApiList.AddRange(_apiMap.Where(currentApis.Contains).Select(api => api));

                elements.Add(new ElementTextViewModel(listExplanation,
                    ElementTextStyle.BodyOne,
                    alignment: Alignment.Center));

                // All kept names are joined into one text element, one name per line.
                elements.Add(new ElementTextViewModel(string.Join(Environment.NewLine, currentApiList.ToArray()),
                    ElementTextStyle.Copyright,
                    alignment: Alignment.Center));
            }
            else
            {
                elements.Add(new ElementTextViewModel(emptyListExplanation,
                    ElementTextStyle.BodyOne,
                    alignment: Alignment.Center));
            }

            // The picker offers only names not already listed. Example: map [A, B, C] with [C]
            // listed offers A and B. `ctaText` is passed through so the selection goes to the
            // matching list.
            elements.Add(new ElementPickerViewModel(
                ctaText + " APIs",
                _apiMap.Except(currentApiList).ToList(),
                async (context, selection) => await UpdateStandaloneMix(ctaText, selection)));

            // The lambda captures `ctaText`, so each block's Clear button empties only its own
            // list.
            var clearEnabledListCommand = NonMvvmCrossAsyncCommand<string>.CommandFromAction<string>(ctx =>  ClearCurrentApiList(ctaText));

            elements.Add(new ElementActionViewModel(
                clearEnabledListCommand,
                CallToActionStyleType.Secondary,
                ClearActionName,
                elementMargins:null,
                dataContext:ctaText));

            return elements;
        }

        /// <summary>
        /// Adds `apiName` to the enabled or disabled list. The add is allowed only when the
        /// opposite list is empty, so this method never leaves both lists non-empty.
        /// </summary>
        private async Task UpdateStandaloneMix(string context, string apiName)
        {
            // Set inside the update callback and read after the await, which carries the outcome
            // out of the lambda.
            var wouldBeInvalid = false;

            await _configurationChangeBehavior.UpdateConfiguration<DeveloperFeaturesConfiguration>(devFeaturesConfig =>
            {
                if (context == EnableActionName)
                {
                    // Example: with disabled = [B], enabling A is refused and the
                    // invalid-configuration popup is shown. With disabled empty, A is appended to
                    // the enabled list.
                    if (!devFeaturesConfig.StandaloneDisabledPaths.Any())
                    {
                        devFeaturesConfig.StandaloneEnabledPaths.Add(apiName);
                    }
                    else
                    {
                        wouldBeInvalid = true;
                    }
                }
                else
                {
                    if (!devFeaturesConfig.StandaloneEnabledPaths.Any())
                    {
                        devFeaturesConfig.StandaloneDisabledPaths.Add(apiName);
                    }
                    else
                    {
                        wouldBeInvalid = true;
                    }
                }
            });

            if (wouldBeInvalid)
            {
                ShowPopUp(InvalidConfigurationMessage);
            }
            else
            {
                // The whole screen is rebuilt from the saved configuration and only section 0 is
                // replaced. If no updater is present, the popup still appears but the screen is
                // not refreshed.
                _context.ElementUpdater?.UpdateSection(0, CreateElementsForStandaloneMix()[0]);
                ShowPopUp(ConfigurationSavedMessage);
            }
        }

        /// <summary>
        /// Empties only the list named by `context`, then refreshes and confirms, like the other
        /// actions.
        /// </summary>
        private async void ClearCurrentApiList(string context)
        {
            // The update is awaited, so the rebuild below reads the configuration after the clear
            // has finished.
            await _configurationChangeBehavior.UpdateConfiguration<DeveloperFeaturesConfiguration>(devFeaturesConfig =>
            {
                if (context == EnableActionName)
                {
                    devFeaturesConfig.StandaloneEnabledPaths.Clear();
                }
                else
                {
                    devFeaturesConfig.StandaloneDisabledPaths.Clear();
                }
            });
            _context.ElementUpdater?.UpdateSection(0, CreateElementsForStandaloneMix()[0]);
            ShowPopUp(ConfigurationSavedMessage);
        }

        /// <summary>
        /// Clears both lists. Per the screen's messages, this means every API uses Standalone.
        /// </summary>
        private async void SetDefaultStandaloneBehaviour()
        {
            await _configurationChangeBehavior.UpdateConfiguration<DeveloperFeaturesConfiguration>(devFeaturesConfig =>
            {
                devFeaturesConfig.StandaloneEnabledPaths.Clear();
                devFeaturesConfig.StandaloneDisabledPaths.Clear();
            });
            _context.ElementUpdater?.UpdateSection(0, CreateElementsForStandaloneMix()[0]);
            ShowPopUp(ConfigurationSavedMessage);
        }

        /// <summary>
        /// Every popup here has a single Ok button whose command only dismisses the alert.
        /// </summary>
        private void ShowPopUp(string message) =>
            _simplePopupPresenter.ShowAlert(new AlertViewModel
            {
                Message = message,
                NeutralAction = new Tuple<string, IAsyncCommand>(OkActionName,
                    NonMvvmCrossAsyncCommand.CommandFromAction(() => _simplePopupPresenter.DismissAlert()))
            });
    }
}
