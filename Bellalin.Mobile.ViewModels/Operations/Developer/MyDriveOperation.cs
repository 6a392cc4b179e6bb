/*
 * Builds a developer screen of buttons, a picker and text inputs for trying out MyDrive
 * permissions, battery optimisation, user activation, trip recording and trip-data queries, and
 * shows each result as a popup alert or a transient notification. CreateElements is the entry
 * point; it wires each element's command or input callback to a private handler on this instance.
 * Text inputs only store strings in private fields that later button handlers read, so values must
 * be typed before the matching button is pressed. The instance passes itself as the listener for
 * permission and battery-optimisation requests, which report back through OnAllowed/OnDenied and
 * OnGranted/OnDenied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.MyDrive.Activation;
using Bellalin.Mobile.Components.Battery;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Presentation.TransientNotification;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    public class MyDriveOperation : BaseViewModelOperation, IElementViewModelOperation<ElementViewModelOperationModel>, IMyDrivePermissionsResultListener, IBatteryOptimizationResultListener
    {
        /// <summary>
        /// Used as the picker's initial text and checked again in the picker callback, so choosing
        /// this placeholder never enables the request button.
        /// </summary>
        private const string DefaultSelectionText = "Select permission to request:";

        private readonly IMyDriveActivationBehavior _myDriveActivationBehavior;
        private readonly IMyDrivePermissionsComponent _myDrivePermissionsComponent;
        private readonly IMyDriveTripRecordingComponent _myDriveTripRecordingComponent;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly ITransientNotificationPresenter _transientNotificationPresenter;
        private readonly IBatteryOptimizationComponent _batteryOptimizationComponent;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IEventBus _eventBus;
        private readonly IMyDriveDataComponent _myDriveDataComponent;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Kept as fields because the picker callback enables the request button and
        /// PerformRequestPermission reads the picker's CurrentSelection; both are replaced each
        /// time CreateElements runs.
        /// </summary>
        private ElementPickerViewModel _permissionSelectionElement;
        private ElementActionViewModel _permissionRequestElement;
        /// <summary>
        /// Event-bus subscription handles set by StartTripRecording; whichever session event
        /// arrives first disposes both.
        /// </summary>
        private IDisposable _myDriveSessionCreationErrorToken;
        private IDisposable _myDriveSessionCreationSuccessToken;

        /// <summary>
        /// Used in both directions: forward to turn permissions into labels, and in reverse by
        /// PerformRequestPermission to recover the permission from the picked label, so labels must
        /// stay distinct. A permission returned by the permissions component that has no entry here
        /// makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static readonly IDictionary<MyDrivePermission, string>
            PermissionDisplayNames = new Dictionary<MyDrivePermission, string>
            {
                {MyDrivePermission.ActivityRecognition, "Activity recognition"},
                {MyDrivePermission.Location, "Location"},
                {MyDrivePermission.BackgroundLocation, "Background location"},
                {MyDrivePermission.MotionAndFitness, "Motion and fitness"},
                {MyDrivePermission.Notifications, "Notifications"},
                {MyDrivePermission.PhoneState, "Phone state"}
            };

        /// <summary>
        /// Hold the raw text from the input fields and stay null until the user types;
        /// ActivateImsUser reads the four activation values and GetTrip reads _tripId.
        /// </summary>
        private string _accountId;
        private string _activationId;
        private string _activationCode;
        private string _activationEmail;
        private string _tripId;

        public MyDriveOperation(
            IMyDriveActivationBehavior myDriveActivationBehavior,
            IMyDrivePermissionsComponent myDrivePermissionsComponent,
            IMyDriveTripRecordingComponent myDriveTripRecordingComponent,
            IBatteryOptimizationComponent batteryOptimizationComponent,
            IDeviceInfo deviceInfo,
            IEventBus eventBus,
            ISimplePopupPresenter simplePopupPresenter,
            ITransientNotificationPresenter transientNotificationPresenter,
            IMyDriveDataComponent myDriveDataComponent,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            ServerConfiguration serverConfig)
        {
            _myDriveActivationBehavior = myDriveActivationBehavior;
            _myDrivePermissionsComponent = myDrivePermissionsComponent;
            _myDriveTripRecordingComponent = myDriveTripRecordingComponent;
            _batteryOptimizationComponent = batteryOptimizationComponent;
            _deviceInfo = deviceInfo;
            _eventBus = eventBus;
            _simplePopupPresenter = simplePopupPresenter;
            _transientNotificationPresenter = transientNotificationPresenter;
            _myDriveDataComponent = myDriveDataComponent;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// Battery-optimisation listener callbacks carry no permission, so they use the bool-only
        /// overload with battery wording.
        /// </summary>
        public void OnGranted()
        {
            ShowTransientNotification(true);
        }

        public void OnDenied()
        {
            ShowTransientNotification(false);
        }

        /// <summary>
        /// Returns a single collection holding every element; each call builds new element
        /// instances.
        /// </summary>
        public IList<ElementCollectionViewModel> CreateElements(ElementViewModelOperationModel context) => new List<ElementCollectionViewModel>
        {
            new ElementCollectionViewModel
            {
                Elements = CreatePermissionElements()
            }
        };

        /// <summary>
        /// Permission-listener callbacks reached after PerformRequestPermission passes this
        /// instance to RequestPermission; e.g. Location allowed shows "Permission Location
        /// granted!".
        /// </summary>
        public void OnAllowed(MyDrivePermission permission)
        {
            ShowTransientNotification(permission, true);
        }

        public void OnDenied(MyDrivePermission permission)
        {
            ShowTransientNotification(permission, false);
        }

        /// <summary>
        /// The picker is created before the request button, but its lambda reads
        /// _permissionRequestElement only when the picker changes, by which point the field has
        /// been assigned below. Synchronous handlers are wrapped with CompletedTaskFromAction so
        /// they fit the async command type.
        /// </summary>
        private IList<ElementViewModel> CreatePermissionElements()
        {
            var elements = new List<ElementViewModel>
            {
                new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<String>(TaskUtils.CompletedTaskFromAction<String>(
                        ShowRequiredPermissionsAlert)), text: "Show Required Permissions"),
                new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<String>(ShowMissingPermissionsAlert),
                    text: "Show Missing Permissions")
            };

            // Only permissions required on the current platform become picker items, so the picker
            // and the required-permissions alert list the same labels.
            var requiredPermissions = _myDrivePermissionsComponent.GetRequiredPermissionsForPlatform();

            var requiredPermissionDisplayNames = requiredPermissions
                .Select(permission => PermissionDisplayNames[permission])
                .ToArray();

            _permissionSelectionElement = new ElementPickerViewModel(DefaultSelectionText,
                requiredPermissionDisplayNames, (context, item) =>
                {
                    // Enables the request button once a real label is picked; nothing here
                    // disables it again.
                    if (item.IsNotNullOrEmpty() && item != DefaultSelectionText)
                    {
                        _permissionRequestElement.Enabled = true;
                    }
                });

            elements.Add(_permissionSelectionElement);

            // Starts disabled so PerformRequestPermission cannot run before a valid label has been
            // chosen.
            _permissionRequestElement = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<String>(TaskUtils.CompletedTaskFromAction<String>(
                    PerformRequestPermission)), text: "Request Permission") {Enabled = false};

            elements.Add(_permissionRequestElement);

            elements.Add(new ElementActionViewModel(new NonMvvmCrossAsyncCommand<String>(TaskUtils.CompletedTaskFromAction<String>(
                    ShowOptimisationAlert)), text: "Check Optimisation Status"));

            elements.Add(new ElementTextViewModel("Only start trip recording from the developer mode within the 'More' menu once logged in", ElementTextStyle.Paragraph4));

            elements.Add(new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<String>(StartTripRecording), text: "Start Trip Recording"));
            
            elements.Add(new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<String>(StartManualTripRecording), text: "Start Manual Trip Recording", styleType: CallToActionStyleType.Secondary));

            elements.Add(new ElementActionViewModel(new NonMvvmCrossAsyncCommand<String>(ActivateUser), text: "Activate user"));

            // Android gets the activation inputs and the "Activate IMS user" button; every other
            // platform gets "Upload all trips" instead.
            if (_deviceInfo.Platform == Platform.Android)
            {
                elements.Add(new ElementTextViewModel("User activation service", ElementTextStyle.Paragraph4));

                elements.Add(new ElementTextInputViewModel(null, "Account Id", null,
                    (context, input) => UpdateAccountId(input)));

                elements.Add(new ElementTextInputViewModel(null, "Activation Id", null,
                    (context, input) => UpdateActivationId(input)));

                elements.Add(new ElementTextInputViewModel(null, "Activation Code", null,
                    (context, input) => UpdateActivationCode(input)));

                elements.Add(new ElementTextInputViewModel(null, "Activation Email", null,
                    (context, input) => UpdateActivationEmail(input)));

                elements.Add(new ElementActionViewModel(new NonMvvmCrossAsyncCommand<String>(ActivateImsUser),
                        text: "Activate IMS user"));
            }
            else
            {
                elements.Add(new ElementActionViewModel(new NonMvvmCrossAsyncCommand<String>(UploadAllTrips),
                        text: "Upload all trips"));
            }


            elements.Add(new ElementTextViewModel("MyDrive data component", ElementTextStyle.Paragraph4));

            elements.Add(new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<String>(GetTrips), text: "Get trips"));

            elements.Add(new ElementTextViewModel("Enter trip Id to get an individual trip", ElementTextStyle.Paragraph2));

            elements.Add(new ElementTextInputViewModel(null, "Trip Id", null,
                (context, input) => UpdateTripId(input)));

            elements.Add(new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<String>(GetTrip), text: "Get trip"));

            elements.Add(new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<String>(GetDrivingSummary), text: "Get driving summary"));

            elements.Add(new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<String>(GetScoringAverage), text: "Get scoring average"));

            return elements;
        }

        /// <summary>
        /// Shows the current IsOptimized value, e.g. "Battery optimisation enabled: True".
        /// "Disable" passes this instance to StartOptimizationJourney, so the outcome returns
        /// through OnGranted or OnDenied.
        /// </summary>
        private void ShowOptimisationAlert(string _)
        {
            var message = $"Battery optimisation enabled: {_batteryOptimizationComponent.IsOptimized()}";

            var alert = new AlertViewModel
            {
                Message = message,
                PositiveAction = new Tuple<string, IAsyncCommand>("Disable",
                    new NonMvvmCrossAsyncCommand(TaskUtils.CompletedTaskFromAction(
                        () => _batteryOptimizationComponent.StartOptimizationJourney(this)))),
                NegativeAction = new Tuple<string, IAsyncCommand>(CommonStrings.Cancel, null)
            };

            _simplePopupPresenter.ShowAlert(alert);
        }

        /// <summary>
        /// Lists the platform's required permissions synchronously under a header, one text element
        /// per permission.
        /// </summary>
        private void ShowRequiredPermissionsAlert(string _)
        {
            var elements = new List<ElementViewModel>
            {
                new ElementTextViewModel("Required permissions", ElementTextStyle.Paragraph4)
            };

            var requiredPermissions =
                _myDrivePermissionsComponent.GetRequiredPermissionsForPlatform();

            elements.AddRange(requiredPermissions.Select(permission =>
                new ElementTextViewModel(PermissionDisplayNames[permission], ElementTextStyle.Paragraph2)));

            ShowAlertViewModel(elements);
        }

        /// <summary>
        /// Asynchronous because the missing set comes from an awaited component call; an empty
        /// result shows only the header.
        /// </summary>
        private async Task ShowMissingPermissionsAlert(string _)
        {
            var elements = new List<ElementViewModel>
            {
                new ElementTextViewModel("Missing permissions", ElementTextStyle.Paragraph4)
            };

            var missingPermissions = await _myDrivePermissionsComponent.GetMissingPermissions();

            elements.AddRange(missingPermissions.Select(permission =>
                new ElementTextViewModel(PermissionDisplayNames[permission], ElementTextStyle.Paragraph2)));

            ShowAlertViewModel(elements);
        }

        /// <summary>
        /// Finds the permission whose label equals the current picker selection. Single throws if
        /// no label or more than one label matches, so this relies on the button being enabled only
        /// after a real label is picked and on the labels being unique.
        /// </summary>
        private void PerformRequestPermission(string _)
        {
            var permission = PermissionDisplayNames.Single(pair =>
                pair.Value == _permissionSelectionElement.CurrentSelection).Key;

            _myDrivePermissionsComponent.RequestPermission(permission, this);
        }

        /// <summary>
        /// Builds the message from the permission's label, e.g. Location with isGranted false gives
        /// "Permission Location denied!".
        /// </summary>
        private void ShowTransientNotification(MyDrivePermission permission, bool isGranted)
        {
            var result = isGranted
                ? "Permission " + PermissionDisplayNames[permission] + " granted!"
                : "Permission " + PermissionDisplayNames[permission] + " denied!";

            ShowTransientNotification(result);
        }

        private void ShowTransientNotification(bool isGranted)
        {
            var result = isGranted ? "Battery optimisation granted!" : "Battery optimisation denied!";

            var transientNotification = new TransientNotificationViewModel(result);
            _transientNotificationPresenter.Present(transientNotification);
        }

        /// <summary>
        /// Subscribes to both session events before activating so events raised during activation
        /// are caught. Only when activation reports no error is its ActivationId handed to the
        /// recording component and recording enabled.
        /// </summary>
        private async Task StartTripRecording(string _)
        {
            _myDriveSessionCreationErrorToken =
                _eventBus.Connect<MyDriveSessionCreationErrorEvent>(OnMyDriveSessionCreationErrorEvent);

            _myDriveSessionCreationSuccessToken =
                _eventBus.Connect<MyDriveSessionCreationSuccessEvent>(OnMyDriveSessionCreationSuccessEvent);

            var activateResult = await _myDriveActivationBehavior.Activate();

            if (activateResult.Error == null)
            {
                _myDriveTripRecordingComponent.Activate(activateResult.ResultData.ActivationId);
                await _myDriveTripRecordingComponent.EnableTripRecording();
            }
        }

        /// <summary>
        /// Fire-and-forget call with no result check; the completed task only satisfies the async
        /// command signature.
        /// </summary>
        private Task StartManualTripRecording(string _)
        {
            _myDriveTripRecordingComponent.StartManualTripRecording();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The token source gets the server's default API timeout and is disposed by the using
        /// block once the awaited call returns. A null or empty result falls through to the
        /// notification.
        /// </summary>
        private async Task GetTrips(string _)
        {
            using (var cancellationTokenSource =
                _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                var trips = await _myDriveDataComponent.GetTrips(cancellationTokenSource.Token);

                if (trips?.Count > 0)
                {
                    var tripElements =
                        new List<ElementViewModel>
                            {new ElementTextViewModel("Recorded trips", ElementTextStyle.Paragraph3)};

                    // Loops from 1 so the shown numbers start at 1 while indexing with i - 1; e.g.
                    // three trips show "Trip 1" to "Trip 3" from trips[0] to trips[2].
                    for (var i = 1; i <= trips.Count; i++)
                    {
                        var trip = trips[i - 1];

                        var tripText =
                            $"Trip {i}: Id:{trip.Id}, Start date:{trip.DateStarted}, Duration:{trip.Duration}, Distance:{trip.Distance}, Score:{trip.Score}";

                        tripElements.Add(new ElementTextViewModel(tripText));
                    }

                    ShowAlertViewModel(tripElements);
                }
                else
                {
                    ShowTransientNotification("Unable to fetch any trips");
                }
            }
        }
        
        /// <summary>
        /// A null or empty trip id shows a prompt and makes no call; otherwise the id is sent with
        /// a timeout-bound token.
        /// </summary>
        private async Task GetTrip(string _)
        {
            if (_tripId.IsNotNullOrEmpty())
            {
                using (var cancellationTokenSource =
                    _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api
                        .DefaultTimeoutSeconds))
                {
                    var trip = await _myDriveDataComponent.GetTrip(_tripId, cancellationTokenSource.Token);

                    if (trip != null)
                    {
                        // Prints only the date part of DateStarted, unlike GetTrips which prints
                        // the full value.
                        var tripText =
                            $"Id:{trip.Id}, Start date:{trip.DateStarted.Date}, Duration:{trip.Duration}, Distance:{trip.Distance}, Score:{trip.Score}";

                        ShowAlertViewModel(new List<ElementViewModel>
                        {
                            new ElementTextViewModel("Trip", ElementTextStyle.Paragraph3),
                            new ElementTextViewModel(tripText)
                        });
                    }
                    else
                    {
                        ShowTransientNotification("Trip fetch failure");
                    }
                }
            }
            else
            {
                ShowTransientNotification("Please enter a trip id");
            }
        }

        /// <summary>
        /// Same timeout and null handling as GetTrips, showing the six summary values in one line.
        /// </summary>
        private async Task GetDrivingSummary(string _)
        {
            using (var cancellationTokenSource =
                _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                var drivingSummary = await _myDriveDataComponent.GetDrivingSummaryDeprecated(cancellationTokenSource.Token);

                if (drivingSummary != null)
                {
                    var drivingSummaryText =
                        $"Number of trips:{drivingSummary.NumberOfTrips}, Distance driven:{drivingSummary.DistanceDriven}, " +
                        $"Start date:{drivingSummary.DateAssessmentStarted}, Overall score:{drivingSummary.OverallScore}, " +
                        $"Current discount:{drivingSummary.CurrentDiscount}, Projected discount:{drivingSummary.ProjectedDiscount}";

                    ShowAlertViewModel(new List<ElementViewModel>
                    {
                        new ElementTextViewModel("Driving summary", ElementTextStyle.Paragraph3),
                        new ElementTextViewModel(drivingSummaryText)
                    });
                }
                else
                {
                    ShowTransientNotification("Failed to fetch driving summary");
                }
            }
        }
        
        private async Task GetScoringAverage(string _)
        {
            using (var cancellationTokenSource =
                _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                // The range runs from DateTime.MinValue to the current local time, covering all
                // history up to now.
                var scoringAverage = await _myDriveDataComponent.GetScoringAverage(cancellationTokenSource.Token, new DateRange(DateTime.MinValue, DateTime.Now));

                if (scoringAverage != null)
                {
                    // The five per-category scores come from the nested
                    // TripScoringAverage.ComponentScore, while the overall figure comes from
                    // AverageScore.
                    var componentScore = scoringAverage.TripScoringAverage.ComponentScore;
                    
                    var scoringAverageText =
                        $"Average score: {scoringAverage.AverageScore}, Acceleration: {componentScore.Acceleration}, " +
                        $"Braking: {componentScore.Braking}, Cornering: {componentScore.Cornering}, Speeding: {componentScore.Speeding}" +
                        $", DistractedDriving: {componentScore.DistractedDriving}";

                    ShowAlertViewModel(new List<ElementViewModel>
                    {
                        new ElementTextViewModel("Scoring average", ElementTextStyle.Paragraph3),
                        new ElementTextViewModel(scoringAverageText)
                    });
                }
                else
                {
                    ShowTransientNotification("Failed to fetch scoring average");
                }
            }
        }

        /// <summary>
        /// Runs activation only and reports success or failure from the result's Error; unlike
        /// StartTripRecording it does not touch trip recording.
        /// </summary>
        private async Task ActivateUser(string _)
        {
            var activateResult = await _myDriveActivationBehavior.Activate();
            var message = activateResult.Error == null
                ? "User activation succeeded!"
                : "User activation failed!";
            ShowTransientNotification(message);
        }

        /// <summary>
        /// The activation component is resolved from the container when pressed; if it is not
        /// registered, nothing is shown. All four fields must be non-empty, and "requested" is
        /// shown right after ActivateUser is called, without any check of its outcome.
        /// </summary>
        private Task ActivateImsUser(string _)
        {
            if (AppContainerProxy.Instance.TryGetInstance(out IMyDriveActivationComponent myDriveActivationService))
            {
                string message;

                if (_accountId.IsNotNullOrEmpty()
                    && _activationId.IsNotNullOrEmpty()
                    && _activationCode.IsNotNullOrEmpty()
                    && _activationEmail.IsNotNullOrEmpty())
                {
                    message = "User activation requested";
                    myDriveActivationService.ActivateUser(_accountId, _activationId, _activationCode, _activationEmail);
                }
                else
                {
                    message = "Please enter all of the required information!";
                }

                ShowTransientNotification(message);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Both session handlers dispose both tokens, so the first event to arrive ends both
        /// subscriptions and the other event is no longer handled.
        /// </summary>
        private void OnMyDriveSessionCreationErrorEvent(MyDriveSessionCreationErrorEvent e)
        {
            _myDriveSessionCreationErrorToken?.TryDispose();
            _myDriveSessionCreationSuccessToken?.TryDispose();

            ShowTransientNotification("Trip recording failed, please close app and try again");
        }

        private void OnMyDriveSessionCreationSuccessEvent(MyDriveSessionCreationSuccessEvent e)
        {
            _myDriveSessionCreationErrorToken?.TryDispose();
            _myDriveSessionCreationSuccessToken?.TryDispose();

            ShowTransientNotification("Trip recording started successfully");
        }

        /// <summary>
        /// Wraps the given elements in an alert whose only button is "Ok" with a null command.
        /// </summary>
        private void ShowAlertViewModel(IList<ElementViewModel> elementViewModels)
        {
            var alertViewModel =
                new ElementBasedAlertViewModel()
                {
                    ElementViewModels = elementViewModels,
                    NeutralAction = new Tuple<string, IAsyncCommand>("Ok", null)
                };

            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
        }

        private void ShowTransientNotification(string message)
        {
            var transientNotification = new TransientNotificationViewModel(message);

            _transientNotificationPresenter.Present(transientNotification);
        }

        /// <summary>
        /// Used on non-Android platforms. After activation succeeds, ActivateWithManualTripUpload
        /// receives the ActivationId and the success alert appears straight after that call, with
        /// no further check; an activation error shows nothing.
        /// </summary>
        private async Task UploadAllTrips(string _)
        {
            var activateResult = await _myDriveActivationBehavior.Activate();

            if (activateResult.Error == null)
            {
                _myDriveTripRecordingComponent.ActivateWithManualTripUpload(activateResult.ResultData.ActivationId);
                ShowUploadAllTripsSuccessAlert();
            }
        }

        private void ShowUploadAllTripsSuccessAlert()
        {
            var alertViewModel = new AlertViewModel()
            {
                Title = "Success",
                Message = "Uploaded All Trips",
                NeutralAction = new Tuple<string, IAsyncCommand>("Ok", null)
            };

            _simplePopupPresenter.ShowAlert(alertViewModel);
        }

        /// <summary>
        /// Callbacks for the text inputs; each stores the typed text as-is and is read only when
        /// the related button is pressed.
        /// </summary>
        private void UpdateAccountId(string accountId) => _accountId = accountId;

        private void UpdateActivationId(string activationId) => _activationId = activationId;

        private void UpdateActivationCode(string activationCode) => _activationCode = activationCode;

        private void UpdateActivationEmail(string activationEmail) => _activationEmail = activationEmail;

        private void UpdateTripId(string tripId) => _tripId = tripId;
    }
}
