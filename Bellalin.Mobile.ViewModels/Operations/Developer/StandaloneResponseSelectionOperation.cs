/*
 * Lets a developer switch embedded JSON response files for one API on and off by copying them to,
 * or removing them from, internal storage. CreateElements reads the API name and an optional
 * subfolder from navigation data. It loads the embedded file and subfolder names under that path,
 * then marks as deployed each response whose whitespace-stripped content equals some internal
 * .json file. Each file becomes a switch whose toggle writes or removes the deployed file, then
 * rescans and rebuilds section 0. Each subfolder becomes a list item that opens this same
 * operation one level deeper. `_responsesFolderName` is set in DidLoadResponses and must exist
 * before the scan or any write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Components.Resource.Writer;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Mvx.Dynamic;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    public class StandaloneResponseSelectionOperation : BaseViewModelOperation,
        Elements.IElementViewModelOperation<ElementViewModelOperationModel>
    {
        private const string JsonFileExtension = ".json";

        /// <summary>
        /// API name from navigation data. It forms both the embedded lookup path and the deployed
        /// file name.
        /// </summary>
        private string _apiName;
        /// <summary>
        /// Relative subfolder path below the API folder. It stays null at the top level.
        /// </summary>
        private string _subFolderName;
        private string _responsesFolderName;
        /// <summary>
        /// True when the API is listed in `DynamicApiResponseNames`. This changes how
        /// GetDeployFileName names the written file.
        /// </summary>
        private bool _canDeployMultipleFiles;

        private ElementViewModelOperationModel _context;

        private readonly List<string> _responses;
        private readonly List<string> _responseSubFolders;
        /// <summary>
        /// Names of embedded responses whose content matches an internal file. It is rebuilt on
        /// every scan and drives each switch's initial state.
        /// </summary>
        private readonly IList<string> _currentlyDeployedFiles = new List<string>();
        /// <summary>
        /// Matches runs of whitespace and is used to strip all whitespace before comparing file
        /// contents.
        /// </summary>
        private readonly Regex _nonWhitespaceRegex;

        private readonly IResourceLoader _resourceLoader;
        private readonly IResourceWriter _resourceWriter;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly ISimpleNavigator _simpleNavigator;

        public StandaloneResponseSelectionOperation(IResourceLoader resourceLoader, IResourceWriter resourceWriter,
            ISimplePopupPresenter simplePopupPresenter, ISimpleNavigator simpleNavigator)
        {
            _resourceLoader = resourceLoader;
            _resourceWriter = resourceWriter;
            _simplePopupPresenter = simplePopupPresenter;
            _simpleNavigator = simpleNavigator;
            _responses = new List<string>();
            _responseSubFolders = new List<string>();
            _nonWhitespaceRegex = new Regex(@"\s+");
        }

        public IList<ElementCollectionViewModel> CreateElements(ElementViewModelOperationModel context)
        {
            _context = context;
            _apiName = ContainingViewModel.NavigationData[DeveloperModeStrings.ApiNameContextKey];
            // Exact string match against the dynamic API names.
            _canDeployMultipleFiles = DeveloperModeStrings.DynamicApiResponseNames.Any(s => s == _apiName);

            if (ContainingViewModel.NavigationData.ContainsKey(DeveloperModeStrings.ResponseSubFolderContextKey))
            {
                _subFolderName = ContainingViewModel.NavigationData[DeveloperModeStrings.ResponseSubFolderContextKey];
            }

            return DidLoadResponses() ? CreateElementsForResponses() : CreateElementsForNoResponses();
        }

        private bool DidLoadResponses()
        {
            // Example: API "Orders" with subfolder "v2" gives StandaloneFilesFolderName, "Orders"
            // and "v2" joined by the platform separator.
            _responsesFolderName =
                $"{DeveloperModeStrings.StandaloneFilesFolderName}{Path.DirectorySeparatorChar}{_apiName}";
            if (_subFolderName.IsNotNullOrEmpty())
            {
                _responsesFolderName =
                    $"{_responsesFolderName}{Path.DirectorySeparatorChar}{_subFolderName}";
            }

            if (_resourceLoader.CheckEmbeddedDirectoryExists(_responsesFolderName))
            {
                foreach (var response in _resourceLoader
                    .EnumerateEmbeddedTextResources(_responsesFolderName)
                    .OrderBy(r => r)
                    .ToList())
                {
                    // Keeps only the text after the last separator. With no separator, LastIndexOf
                    // returns -1 and +1 gives 0, so the whole name is kept.
                    _responses.Add(response.Substring(response.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                }

                foreach (var subFolder in _resourceLoader
                    .EnumerateEmbeddedDirectories(_responsesFolderName)
                    .OrderBy(r => r)
                    .ToList())
                {
                    _responseSubFolders.Add(subFolder.Substring(subFolder.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                }

                FindCurrentlyDeployedFiles();
            }

            // A missing directory leaves both lists empty and yields false. A folder holding only
            // subfolders still counts as loaded.
            var didLoad = _responses.Any() || _responseSubFolders.Any();
            return didLoad;
        }

        private void FindCurrentlyDeployedFiles()
        {
            _currentlyDeployedFiles.Clear();
            // Every internal .json file is considered, whatever its name. Matching is by content
            // alone.
            var files = _resourceLoader.EnumerateInternalFiles().Where(s => s.EndsWith(JsonFileExtension));

            foreach (var file in files)
            {
                if (_resourceLoader.CheckInternalFileExists(file))
                {
                    var fileContent = string.Empty;

                    try
                    {
                        // A read failure is swallowed, which leaves the content empty so the file
                        // is skipped.
                        fileContent = _nonWhitespaceRegex.Replace(_resourceLoader.GetInternalFile(file) ?? string.Empty, string.Empty);
                    }
                    catch
                    {
                    }

                    if (fileContent.IsNotNullOrEmpty())
                    {
                        foreach (var response in _responses)
                        {
                            var embeddedFileContent = _nonWhitespaceRegex.Replace(
                                _resourceLoader.GetEmbeddedTextResource(
                                    $"{_responsesFolderName}{Path.DirectorySeparatorChar}{response}")
                                ?? string.Empty,
                                    string.Empty);

                            // Comparing without whitespace lets reformatted JSON still match. One
                            // internal file can mark several identical responses as deployed.
                            if (fileContent == embeddedFileContent)
                            {
                                _currentlyDeployedFiles.Add(response);
                            }
                        }
                    }
                }
            }

            _currentlyDeployedFiles.OrderBy(f => f);
        }

        private IList<ElementCollectionViewModel> CreateElementsForNoResponses()
        {
            return new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = new List<ElementViewModel>
                    {
                        new ElementTextViewModel(
                            "No response files found in build.",
                            ElementTextStyle.HeadlineTwo,
                            alignment: Alignment.Center)
                    }
                }
            };
        }

        private IList<ElementCollectionViewModel> CreateElementsForResponses()
        {
            var elements = new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = new List<ElementViewModel>()
                }
            };

            foreach (var response in _responses)
            {
                var deployed = _currentlyDeployedFiles.Any(s => s == response);
                // Builds a display label. Example: "get-user_ok.json" becomes "get user ok".
                var responseNameNoExtension = response.Replace("-", " ").Replace("_", " ").Replace(JsonFileExtension, string.Empty);

                // The switch starts on if the response was found deployed. The file name is
                // carried as DataContext for OnInput.
                var element = new ElementSwitchInputViewModel(responseNameNoExtension, deployed, OnInput, response);

                elements[0].Elements.Add(element);
            }

            foreach (var res in _responseSubFolders)
            {
                // Each subfolder item carries its folder name as DataContext for SelectSubFolder.
                var element = new ElementSelectableListItemViewModel(
                    res,
                    null,
                    new NonMvvmCrossAsyncCommand<string>(SelectSubFolder))
                {
                    DataContext = res
                };

                elements[0].Elements.Add(element);
            }

            return elements;
        }

        private Task OnInput(ElementSwitchInputViewModel element, bool? enabled)
        {
            // Only an explicit true deploys. Both false and null remove the file.
            if (enabled == true)
            {
                UpdateStandaloneFile(element.DataContext);
            }
            else
            {
                RemoveStandaloneFile(element.DataContext);
            }

            return Task.CompletedTask;
        }

        private void RemoveStandaloneFile(string context)
        {
            var deployFilename = GetDeployFileName(_apiName, context);

            // Removal happens only when the target file exists. Otherwise the screen is left as it
            // is.
            if (_resourceLoader.CheckInternalFileExists(deployFilename))
            {
                _resourceWriter.RemoveInternalFile(GetDeployFileName(_apiName, context));
                FindCurrentlyDeployedFiles();
                _context.ElementUpdater?.UpdateSection(0, CreateElementsForResponses()[0]);
            }
        }

        /// <summary>
        /// Copies the embedded response into internal storage under the deploy name, then rescans
        /// so the switches reflect content matches. If the embedded resource is missing, an alert
        /// is shown instead.
        /// </summary>
        private void UpdateStandaloneFile(string context)
        {
            string errorMessage = null;

            var resourceFilePath =
                $"{_responsesFolderName}{Path.DirectorySeparatorChar}{context}";

            if (_resourceLoader.CheckEmbeddedTextResourceExists(resourceFilePath))
            {
                var embeddedContents = _resourceLoader.GetEmbeddedTextResource(resourceFilePath);
                _resourceWriter.WriteInternalFile(GetDeployFileName(_apiName, context), embeddedContents);
                FindCurrentlyDeployedFiles();
                _context.ElementUpdater?.UpdateSection(0, CreateElementsForResponses()[0]);
            }
            else
            {
                errorMessage = "Error trying to read standalone file contents.";
            }

            if (errorMessage.IsNotNullOrEmpty())
            {
                _simplePopupPresenter.ShowAlert(new AlertViewModel
                {
                    Message = errorMessage,
                    NeutralAction = new Tuple<string, IAsyncCommand>("Ok",
                        new NonMvvmCrossAsyncCommand(() =>
                        {
                            _simplePopupPresenter.DismissAlert();
                            return Task.CompletedTask;
                        }))
                });
            }
        }

        /// <summary>
        /// Chooses the internal file name. A non-dynamic API always uses "Orders.json" for API
        /// "Orders", so every response shares one target. A dynamic API in subfolder "v2" uses
        /// "Orders-v2.json". A dynamic API at top level keeps the response's own file name.
        /// </summary>
        private string GetDeployFileName(string apiName, string fileName)
        {
            if (_canDeployMultipleFiles)
            {
                if (_subFolderName.IsNotNullOrEmpty())
                {
                    return apiName + "-" + _subFolderName + JsonFileExtension;
                }

                return fileName;
            }

            return apiName + JsonFileExtension;
        }

        /// <summary>
        /// Opens this operation again, by name, for the chosen subfolder. The subfolder is appended
        /// to the current one, so "v2" then "errors" yields "v2" + separator + "errors".
        /// </summary>
        private Task SelectSubFolder(string context)
        {
            _simpleNavigator.NavigateTo<LazyOperationElementBasedViewModel>(new LazyOperationNavigationContext
            {
                Title = _apiName,
                ElementOperationName = "StandaloneResponseSelectionOperation",
                NavigationData = new Dictionary<string, string>
                {
                    {DeveloperModeStrings.ApiNameContextKey, _apiName},
                    {DeveloperModeStrings.ResponseSubFolderContextKey, _subFolderName.IsNotNullOrEmpty() ? $"{_subFolderName}{Path.DirectorySeparatorChar}{context}" : context}
                }
            }.EncodeIntoDictionary());

            return Task.CompletedTask;
        }
    }
}
