using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Mvx.Dynamic;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    /// <summary>
    /// A developer mode operation that allows a viewer to select from Apis that act as mock
    /// responses that can be used to replace the responses from connected services
    /// </summary>
    public class StandaloneApiSelectionOperation : BaseViewModelOperation, IElementViewModelOperation<ElementViewModelOperationModel>
    {
        private const string JsonFileExtension = ".json";
        private IList<string> _standaloneDirectories;
        private IList<string> _apisAlreadyDeployed;

        // This list has been made static so it's only calculated once not every time this page is navigated to
        private static readonly IList<string> ApiDisplayPriority = new List<string>{"OAuthLogin", "Customer"}; 

        private readonly IResourceLoader _resourceLoader;
        private readonly ISimpleNavigator _simpleNavigator;

        [InjectInto]
        public InjectionConfiguration InjectionConfiguration { get; set; }

        public StandaloneApiSelectionOperation(
            IResourceLoader resourceLoader,
            ISimpleNavigator simpleNavigator)
        {
            _resourceLoader = resourceLoader;
            _simpleNavigator = simpleNavigator;
            _standaloneDirectories = new List<string>();
        }

        public IList<ElementCollectionViewModel> CreateElements(ElementViewModelOperationModel context)
        {
            IList<ElementCollectionViewModel> strandaloneApisDisplayList = null;

            // A missing InjectionConfiguration is treated as a non-standalone build.
            if (InjectionConfiguration?.IsStandAloneBuild ?? false)
            {
                strandaloneApisDisplayList = DidLoadStandaloneFiles() ? CreateElementsForStandaloneFiles() : CreateElementsForNoStandaloneFiles();
            }
            else
            {
                strandaloneApisDisplayList = CreateElementsForNotAStandaloneBuild();
            }
            return strandaloneApisDisplayList;
        }

        /// <summary>
        /// Checks to see if there are any embedded files in the "Standalone" files folder
        /// </summary>
        /// <returns>A boolean of whether there are any files embedded in the standalone files folder</returns>
        private bool DidLoadStandaloneFiles()
        {
            if (_resourceLoader.CheckEmbeddedDirectoryExists(DeveloperModeStrings.StandaloneFilesFolderName))
            {
                var apiDirectories = _resourceLoader.EnumerateEmbeddedDirectories(DeveloperModeStrings.StandaloneFilesFolderName);

                foreach (var apiDirectory in apiDirectories)
                {
                    // Only the last path segment is kept, so a directory name must not itself
                    // contain the separator.
                    _standaloneDirectories.Add(apiDirectory.Substring(apiDirectory.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                }

                // OrderBy is stable, so the alphabetical order from the first sort survives among
                // entries with equal priority. Listed names take their priority index and all
                // others take Count. For example, Auth, Claims, Customer, OAuthLogin becomes
                // OAuthLogin, Customer, Auth, Claims.
                _standaloneDirectories = _standaloneDirectories.
                        OrderBy(dir => dir). // alphabetic order is applied
                        OrderBy(dir => ApiDisplayPriority.Contains(dir) ? ApiDisplayPriority.IndexOf(dir) : _standaloneDirectories.Count). // overwrite alphabetic order to display higher priority Apis first
                        ToList();

                // This takes internal .json file names without the path or extension. Replace
                // removes every ".json" in the name, not just the trailing one.
                _apisAlreadyDeployed = _resourceLoader.EnumerateInternalFiles()
                    .Where(file => file.EndsWith(JsonFileExtension))
                    .Select(file => file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar) + 1).Replace(JsonFileExtension, string.Empty))
                    .ToList();

                // not every Api will have a request context and in those instances the underscore will be replaced with a hyphen to represent 'null'
                // however we need to reverse this to ensure that for any Api that has already been deployed it can be identified accordingly
                for (var i = 0; i < _apisAlreadyDeployed.Count; i++)
                {
                    // Only the text before the first hyphen is kept, so "Customer-404" becomes
                    // "Customer" and can match a directory name.
                    var hyphenIndex = _apisAlreadyDeployed[i].IndexOf("-", StringComparison.InvariantCultureIgnoreCase);
                    if (hyphenIndex < 0)
                        continue;
                    _apisAlreadyDeployed[i] = _apisAlreadyDeployed[i].Substring(0, hyphenIndex);
                }
            }

            // This is true only when at least one directory name was collected.
            // _standaloneDirectories is never cleared and so keeps names from earlier calls on
            // this instance.
            return _standaloneDirectories.Any();
        }

        private IList<ElementCollectionViewModel> CreateElementsForNotAStandaloneBuild()
        {
            return new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = new List<ElementViewModel>
                    {
                        new ElementTextViewModel("This doesn't seem to be a Standalone build.")
                    }
                }
            };
        }
        private IList<ElementCollectionViewModel> CreateElementsForNoStandaloneFiles()
        {
            return new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = new List<ElementViewModel>
                    {
                        new ElementTextViewModel("No Standalone files found in build.")
                    }
                }
            };
        }

        /// <summary>
        /// Build up the Api selection screen using the Api names generated from the files in the "Standalone" folder Api folder.
        /// </summary>
        /// <returns>An elements collectionview model containing remaining view elements</returns>
        private IList<ElementCollectionViewModel> CreateElementsForStandaloneFiles()
        {
            var staticApiElements = new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = new List<ElementViewModel>()
                }
            };
            foreach (var dir in _standaloneDirectories)
            {
                // Each item opens the response selection page and passes the directory name under
                // ApiNameContextKey.
                var command = new NonMvvmCrossAsyncCommand<string>(TaskUtils.CompletedTaskFromAction<string>(
                    context => _simpleNavigator.NavigateTo<LazyOperationElementBasedViewModel>(
                        new LazyOperationNavigationContext
                        {
                            Title = dir,
                            ElementOperationName = "StandaloneResponseSelectionOperation",
                            NavigationData = new Dictionary<string, string>
                            {
                                {DeveloperModeStrings.ApiNameContextKey, dir}
                            }
                        }.EncodeIntoDictionary())));

                // labelling an api as 'deployed' denotes that an api has the same serviceRef and same status code (200/404/etc) as another api (and will therefore overwrite it during request handling)
                var deployed = _apisAlreadyDeployed.Any(api => api == dir);

                // Matching is exact and case-sensitive against the trimmed deployed names.
                var apiDisplayName = deployed ? dir + " (Deployed)" : dir;

                // make the api names more friendly for reading
                apiDisplayName = apiDisplayName.Replace("-", " ").Replace("_", " ").Replace(JsonFileExtension, string.Empty);

                // DataContext keeps the raw directory name because the display name has been
                // altered for reading.
                var staticApi = new ElementSelectableListItemViewModel(apiDisplayName, null, command)
                {
                    DataContext = dir,
                    IsHighlighted = deployed
                };
                staticApiElements[0].Elements.Add(staticApi);
            }

            return staticApiElements;
        }
    }
}
