/*
 * Tracks the customer's photo verification status and drives the start, upload and complete steps
 * of a new verification. The status is cached in a field. GetPhotoVerificationStatus returns it at
 * once and, while it is Unknown, starts one background refresh keyed on the stored customer's
 * PartyId. Changes go through UpdatePhotoVerificationStatus, which publishes an event, so callers
 * learn a refreshed value from the event bus. The property-injected publisher and dispatcher must
 * be set before these paths run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services.Authentication.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;

namespace Bellalin.Mobile.Behaviors.Authentication.Verification
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    public class PhotoVerificationBehavior : IPhotoVerificationBehavior
    {
        /// <summary>
        /// Timeout in milliseconds for the cancellation token sources below, so each guarded
        /// service call is cancelled after 10 seconds.
        /// </summary>
        private const int TokenTimeout = 10000;
        /// <summary>
        /// Sent to the service in place of the push token when none is stored.
        /// </summary>
        private const string FakePushToken = "thisisafaketoken";

        private PhotoVerificationStatus _photoVerificationStatus;
        /// <summary>
        /// Backing value for IsSynchronizing, which is 1 while a background refresh is running and
        /// 0 otherwise; it is an int so Interlocked can operate on it.
        /// </summary>
        private int _threadSafeBoolBackValue;

        private readonly IPhotoVerificationService _photoVerificationService;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IBasicRepository<AppPushToken> _pushTokenRepository;

        [InjectInto]
        public IEventBusPublisher EventBusPublisher { get; set; }

        [InjectInto]
        public IBackgroundThreadDispatcher BackgroundThreadDispatcher { get; set; }

        public PhotoVerificationBehavior(IPhotoVerificationService photoVerificationService, IBasicRepository<Customer> customerRepository, IBasicRepository<AppPushToken> pushTokenRepository)
        {
            _photoVerificationService = photoVerificationService;
            _customerRepository = customerRepository;
            _pushTokenRepository = pushTokenRepository;
        }

        private bool IsSynchronizing
        {
            get
            {
                // Comparing 1 with 1 never changes the value, so this is an atomic read that
                // returns the current 0 or 1.
                return Interlocked.CompareExchange(ref _threadSafeBoolBackValue, 1, 1) == 1;
            }

            set
            {
                if (value)
                {
                    Interlocked.CompareExchange(ref _threadSafeBoolBackValue, 1, 0);
                }
                else
                {
                    Interlocked.CompareExchange(ref _threadSafeBoolBackValue, 0, 1);
                }
            }
        }


        public PhotoVerificationStatus GetPhotoVerificationStatus()
        {
            // A refresh starts only when no status is cached and none is running, so the first
            // caller gets Unknown back while the refresh runs.
            if (_photoVerificationStatus == PhotoVerificationStatus.Unknown && !IsSynchronizing)
            {
                IsSynchronizing = true;

                BackgroundThreadDispatcher.Dispatch(async () =>
                {
                    await RefreshPhotoVerificationStatus();

                    // Each completed path of RefreshPhotoVerificationStatus leaves a status other
                    // than Unknown, so later calls do not dispatch again until
                    // ClearPhotoVerificationStatus resets it.
                    IsSynchronizing = false;
                });
            }

            return _photoVerificationStatus;
        }

        public void ClearPhotoVerificationStatus()
        {
            // Resets the status without publishing an event, so the next
            // GetPhotoVerificationStatus call fetches it again.
            _photoVerificationStatus = PhotoVerificationStatus.Unknown;
        }

        public async Task<PhotoUploadStatus> StartPhotoVerification(IStartPhotoVerificationProgress progress, string policyNumber, PhotoVerificationDocumentType photoVerificationDocumentType)
        {
            var photoUploadStatus = PhotoUploadStatus.NoPhotosUploaded;

            var customerId = await GetCustomerId();

            var pushToken = await _pushTokenRepository.Get<AppPushToken>();
            var pushTokenAsString = pushToken?.Token ?? FakePushToken;

            var cancellationTokenSource = new CancellationTokenSource(TokenTimeout);

            await progress.ProgressUpdate(StartPhotoVerificationStatus.StartVerification);

            var startVerificationResult = await _photoVerificationService.StartVerification(customerId, policyNumber, pushTokenAsString, cancellationTokenSource.Token);

            // Only a successful start yields the SDK token and applicant id used by the later
            // steps; any other outcome, including no data, returns ServerError without uploading.
            if (startVerificationResult.ResultData != null && startVerificationResult.ResultData.Status == StartVerificationStatus.Success)
            {
                await progress.ProgressUpdate(StartPhotoVerificationStatus.UploadPhotos);

                var uploadResult = await _photoVerificationService.UploadImagesForVerification(startVerificationResult.ResultData.SdkToken, photoVerificationDocumentType);

                photoUploadStatus = uploadResult;

                await progress.ProgressUpdate(StartPhotoVerificationStatus.CompleteVerification);

                // The upload outcome is passed to completion even when it is not a success, and
                // this call gets its own 10-second token.
                var completeVerificationResult = await _photoVerificationService.CompleteVerification(customerId, policyNumber, pushTokenAsString, startVerificationResult.ResultData.ApplicantId, photoUploadStatus, new CancellationTokenSource(TokenTimeout).Token);

                // A failed or empty completion overrides the upload outcome; otherwise the upload
                // outcome is returned as is, and only VerificationSuccessful marks the cached
                // status Verified.
                if (completeVerificationResult.ResultData == null || completeVerificationResult.ResultData.Status != CompleteVerificationStatus.Success)
                {
                    photoUploadStatus = PhotoUploadStatus.VerificationFailed;
                }
                else
                {
                    if (photoUploadStatus == PhotoUploadStatus.VerificationSuccessful)
                    {
                        UpdatePhotoVerificationStatus(PhotoVerificationStatus.Verified);
                    }
                }
            }
            else
            {
                photoUploadStatus = PhotoUploadStatus.ServerError;
            }

            return photoUploadStatus;
        }

        private async Task RefreshPhotoVerificationStatus()
        {
            var customerId = await GetCustomerId();

            if (customerId.IsNotNullOrEmpty())
            {
                var tokenSource = new CancellationTokenSource(TokenTimeout);

                var statusResult = await _photoVerificationService.GetVerificationStatus(customerId, tokenSource.Token);

                // An Unknown status from the service is recorded as Error, like a missing
                // response, which stops GetPhotoVerificationStatus from retrying on every call.
                if (statusResult.ResultData != null && statusResult.ResultData.Status != PhotoVerificationStatus.Unknown)
                {
                    UpdatePhotoVerificationStatus(statusResult.ResultData.Status);
                }
                else
                {
                    UpdatePhotoVerificationStatus(PhotoVerificationStatus.Error);
                }
            }
            else
            {
                UpdatePhotoVerificationStatus(PhotoVerificationStatus.Error);
            }
        }

        private async Task<string> GetCustomerId()
        {
            var customer = await _customerRepository.Get<Customer>();

            return customer?.PartyId;
        }

        private void UpdatePhotoVerificationStatus(PhotoVerificationStatus status)
        {
            // Duplicate updates are ignored, so the event is published only when the value
            // actually changes.
            if (_photoVerificationStatus != status)
            {
                _photoVerificationStatus = status;

                EventBusPublisher.PublishEvent(new PhotoVerificationStatusChangedEvent(status));
            }
        }
    }
}
