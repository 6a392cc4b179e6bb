/*
 * Builds a developer form that shows the current MyDriveConfiguration values as editable number
 * inputs and a switch, keeps the user's edits in private fields, and writes them back when Save is
 * pressed. CreateElements wraps CreateConfigElements, which first copies the stored configuration
 * into the fields so that each newly built form starts from saved values. The input callbacks
 * change a field only when the text parses as an int or the switch reports a value.
 * SaveMyDriveConfiguration hands all fields to the change behavior's update delegate and then
 * shows a confirmation alert.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Behaviors.Developer;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    public class MyDriveConfigurationOperation :
        BaseViewModelOperation,
        IElementViewModelOperation<ElementViewModelOperationModel>
    {
        /// <summary>
        /// Each caption is placed directly above its input in the element list, so the list order
        /// is what pairs a caption with its field.
        /// </summary>
        private const string OverallScoreDaysText = "OverallScoreDays";
        private const string InsightPeriodHoursText = "InsightPeriodHours";
        private const string MilestoneDaysText = "MilestoneDays";
        private const string MilestoneMilesText = "MilestoneMiles";
        private const string DataSyncEnabledText = "DataSyncEnabled";
        private const string SaveActionName = "Save";
        private const string OkActionName = "Ok";
        private const string ConfigSavedMessage = "Configuration updated.";

        private readonly MyDriveConfiguration _myDriveConfig;
        private readonly IConfigurationChangeBehavior _configurationChangeBehavior;
        private readonly ISimplePopupPresenter _simplePopupPresenter;

        /// <summary>
        /// Working copies of the configuration. GetCurrentConstants fills them, the input callbacks
        /// edit them, and they can differ from _myDriveConfig until Save runs.
        /// </summary>
        private int _insightPeriodHours;
        private int _milestoneDays;
        private int _milestoneMiles;
        private int _overallScoreDays;

        private bool _dataSyncEnabled;

        public MyDriveConfigurationOperation(MyDriveConfiguration myDriveConfig,
            IConfigurationChangeBehavior configurationChangeBehavior, ISimplePopupPresenter simplePopupPresenter)
        {
            _myDriveConfig = myDriveConfig;
            _configurationChangeBehavior = configurationChangeBehavior;
            _simplePopupPresenter = simplePopupPresenter;
        }

        /// <summary>
        /// The context argument is not read. The result is always a single collection that holds
        /// every configuration element.
        /// </summary>
        public IList<ElementCollectionViewModel> CreateElements(ElementViewModelOperationModel context)
        {
            return new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = CreateConfigElements()
                }
            };
        }

        public IList<ElementViewModel> CreateConfigElements()
        {
            // This must run before the list is built, because the initial input texts are read
            // from these fields. It also discards unsaved edits from any earlier build of the
            // form.
            GetCurrentConstants();
            var elements = new List<ElementViewModel>
            {
                new ElementTextViewModel(OverallScoreDaysText, ElementTextStyle.TextInputField, Alignment.Left),
                new ElementTextInputViewModel(_overallScoreDays.ToString(), null, null, (context, input) => UpdateOverallScoreDays(input)),
                new ElementTextViewModel(InsightPeriodHoursText, ElementTextStyle.TextInputField, Alignment.Left),
                new ElementTextInputViewModel(_insightPeriodHours.ToString(), null, null, (context, input) => UpdateInsightPeriodHours(input)),
                new ElementTextViewModel(MilestoneDaysText, ElementTextStyle.TextInputField, Alignment.Left),
                new ElementTextInputViewModel(_milestoneDays.ToString(), null, null, (context, input) => UpdateMilestoneDays(input)),
                new ElementTextViewModel(MilestoneMilesText, ElementTextStyle.TextInputField, Alignment.Left),
                new ElementTextInputViewModel(_milestoneMiles.ToString(), null, null, (context, input) => UpdateMilestoneMiles(input)),
                new ElementSwitchInputViewModel(DataSyncEnabledText, _dataSyncEnabled, UpdateDataSyncEnabled),
                new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(SaveMyDriveConfiguration), CallToActionStyleType.Primary, SaveActionName)
            };
            return elements;
        }

        private Task UpdateDataSyncEnabled(ElementSwitchInputViewModel context, bool? input)
        {
            // A null switch value keeps the previous setting instead of clearing it.
            _dataSyncEnabled = input ?? _dataSyncEnabled;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Text that does not parse, such as "12a" or an empty string, leaves the field unchanged,
        /// while "30" sets it to 30.
        /// </summary>
        private void UpdateOverallScoreDays(string overallScoreDays) => _overallScoreDays = ToInt(overallScoreDays, _overallScoreDays);

        private void UpdateInsightPeriodHours(string insightPeriodHours) => _insightPeriodHours = ToInt(insightPeriodHours, _insightPeriodHours);

        private void UpdateMilestoneDays(string milestoneDays) => _milestoneDays = ToInt(milestoneDays, _milestoneDays);

        private void UpdateMilestoneMiles(string milestoneMiles) => _milestoneMiles = ToInt(milestoneMiles, _milestoneMiles);

        private void GetCurrentConstants()
        {
            _overallScoreDays = _myDriveConfig.OverallScoreDays;
            _insightPeriodHours = _myDriveConfig.InsightPeriodHours;
            _milestoneDays = _myDriveConfig.MilestoneDays;
            _milestoneMiles = _myDriveConfig.MilestoneMiles;
            _dataSyncEnabled = _myDriveConfig.DataSyncEnabled;
        }

        private async Task SaveMyDriveConfiguration(string context)
        {
            // All five working values are copied into the configuration through the behavior's
            // delegate. The fields are not reset afterwards, so later edits build on the values
            // that were just saved.
            await _configurationChangeBehavior.UpdateConfiguration<MyDriveConfiguration>(myDriveConfig =>
            {
                myDriveConfig.OverallScoreDays = _overallScoreDays;
                myDriveConfig.InsightPeriodHours = _insightPeriodHours;
                myDriveConfig.MilestoneDays = _milestoneDays;
                myDriveConfig.MilestoneMiles = _milestoneMiles;
                myDriveConfig.DataSyncEnabled = _dataSyncEnabled;
            });
            // The alert appears only after the update task completes, so if UpdateConfiguration
            // throws, no confirmation is shown. The Ok action carries no command.
            _simplePopupPresenter.ShowAlert(new AlertViewModel
                {Message = ConfigSavedMessage, NeutralAction = new System.Tuple<string, IAsyncCommand>(OkActionName, null)});
        }

        private static int ToInt(string text, int defaultInt)
        {
            // int.TryParse also fails on values outside the int range, so "3000000000" returns
            // defaultInt instead of overflowing.
            return int.TryParse(text, out var number) ? number : defaultInt;
        }
    }
}
