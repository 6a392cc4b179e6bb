/*
 * Runs the Onfido document and face capture flow and turns its outcome into a
 * PhotoVerificationUploadResult Task. UploadImagesForVerification clears any earlier flow, creates
 * a TaskCompletionSource and starts a new flow. The capture steps depend on the document type, and
 * the SDK activity is started on the main thread from the top activity. An event-bus subscription
 * waits for the activity result, and HandleActivityResult passes a matching result to the Onfido
 * client. OnfidoResultListener then completes the Task with Success, NoAction or Cancelled. The
 * client, subscription and source are kept in fields, so only the latest call is live.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Droid;
using Bellalin.Mobile.Application.Support.Droid.Events;
using Bellalin.Mobile.Components.Verification;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Models.Verification;
using Com.Onfido.Android.Sdk.Capture;
using Com.Onfido.Android.Sdk.Capture.Errors;
using Com.Onfido.Android.Sdk.Capture.UI.Options;
using Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder;
using Com.Onfido.Android.Sdk.Capture.Upload;
using Com.Onfido.Android.Sdk.Capture.Utils;

namespace Bellalin.Mobile.Components.Droid.Verification
{
    public class DroidPhotoVerificationUploadComponent : IPhotoVerificationUploadComponent
    {
        /// <summary>
        /// Marks the Onfido result among other ActivityResultEvents on the bus;
        /// HandleActivityResult compares against it.
        /// </summary>
        private const int OnfidoRequestCode = 1921;
        private IOnfido _onfido;
        private IDisposable _eventBusDisposable;
        private TaskCompletionSource<PhotoVerificationUploadResult> _tcs;
        private readonly IMainThreadComponent _mainThreadComponent;
        private readonly IEventBus _eventBus;

        public DroidPhotoVerificationUploadComponent(IMainThreadComponent mainThreadComponent, IEventBus eventBus)
        {
            _mainThreadComponent = mainThreadComponent;
            _eventBus = eventBus;
        }
        
        public Task<PhotoVerificationUploadResult> UploadImagesForVerification(string sdkToken, PhotoVerificationDocumentType documentType)
        {
            // Only one flow is tracked at a time; starting another replaces this source, and the
            // earlier Task is reported as cancelled.
            _eventBusDisposable?.Dispose();
            // TrySetResult is used because the earlier source may already have been completed by
            // its listener.
            _tcs?.TrySetResult(PhotoVerificationUploadResult.Cancelled);
            _tcs = new TaskCompletionSource<PhotoVerificationUploadResult>();
            StartVerificationFlow(sdkToken, documentType);
            return _tcs.Task;
        }

        private static FlowStep[] CreateFlowSteps(PhotoVerificationDocumentType documentType)
        {
            FlowStep[] flowSteps;
            switch (documentType)
            {
                case PhotoVerificationDocumentType.DrivingLicense:
                    // Driving licence capture is fixed to Great Britain as the country.
                    var drivingLicenseStep = DocumentCaptureStepBuilder.ForDrivingLicence().WithCountry(CountryCode.Gb).Build();
                    flowSteps = new[] { drivingLicenseStep, FlowStep.CaptureFace };
                    break;
                case PhotoVerificationDocumentType.Passport:
                    var passportStep = DocumentCaptureStepBuilder.ForPassport().Build();
                    flowSteps = new[] { passportStep, FlowStep.CaptureFace };
                    break;
                default:
                    // Any other document type falls back to the SDK's generic CaptureDocument
                    // step.
                    flowSteps = new[] { FlowStep.CaptureDocument, FlowStep.CaptureFace };
                    break;
            }

            return flowSteps;
        }

        private void StartVerificationFlow(string sdkToken, PhotoVerificationDocumentType documentType)
        {
            var flowSteps = CreateFlowSteps(documentType);
            var topActivity = ActivityFinder.CurrentTopActivity();
            var onfidoConfig = new OnfidoConfig.Builder(topActivity)!
                .WithCustomFlow(flowSteps)!
                .WithSDKToken(sdkToken)!
                .Build();
            _onfido = OnfidoFactory.Create(Android.App.Application.Context).Client;
            // The subscription is made before the launch is posted, so it is in place when the
            // result event arrives. ResultCode is cast to int for the Onfido API.
            _eventBusDisposable = _eventBus.Connect<ActivityResultEvent>(e => HandleActivityResult(e.RequestCode, (int)e.ResultCode, e.Data));
            // The launch is posted to the main thread and runs after this method has returned the
            // Task.
            _mainThreadComponent.RunOnMainThread(() => { _onfido.StartActivityForResult(topActivity, OnfidoRequestCode, onfidoConfig); });

        }

        private void HandleActivityResult(int requestCode, int resultCode, Intent data)
        {
            if (requestCode == OnfidoRequestCode)
            {
                // The listener gets _tcs as it is when the result arrives, which is the source of
                // the latest call.
                var onfidoResultListener = new OnfidoResultListener(_tcs);
                _onfido.HandleActivityResult(resultCode, data, onfidoResultListener);
                // The subscription ends after one matching result. Events with other request codes
                // leave it connected.
                _eventBusDisposable.Dispose();
            }
        }


        private class OnfidoResultListener : Java.Lang.Object, IOnfidoOnfidoResultListener
        {
            private readonly TaskCompletionSource<PhotoVerificationUploadResult> _tcs;

            public OnfidoResultListener(TaskCompletionSource<PhotoVerificationUploadResult> tcs)
            {
                _tcs = tcs;
            }

            /// <summary>
            /// Errors end the Task as Cancelled instead of faulting it, so awaiting callers never
            /// get an exception from this path.
            /// </summary>
            public void OnError(OnfidoException exception)
            {
                _tcs.SetResult(PhotoVerificationUploadResult.Cancelled);
            }

            public void UserCompleted(Captures captures)
            {
                _tcs.SetResult(PhotoVerificationUploadResult.Success);
            }

            /// <summary>
            /// Leaving the flow gives NoAction, which is kept apart from the Cancelled result used
            /// for errors.
            /// </summary>
            public void UserExited(ExitCode exitCode)
            {
                _tcs.SetResult(PhotoVerificationUploadResult.NoAction);
            }

        }
    }
}
