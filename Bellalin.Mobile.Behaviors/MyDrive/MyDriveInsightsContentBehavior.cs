// ReSharper disable InvertIf

namespace Bellalin.Mobile.Behaviors.MyDrive
{
    using System.Threading.Tasks;

    using Bellalin.Mobile.Application.Support.Configuration.Models;
    using Bellalin.Mobile.Application.Support.Extensions;
    using Bellalin.Mobile.Application.Support.Threading;
    using Bellalin.Mobile.Models.MyDrive;
    using Bellalin.Mobile.Models.Results;
    using Bellalin.Mobile.Models.Results.Errors;
    using Bellalin.Mobile.Repositories;
    using Bellalin.Mobile.Services;
    using Bellalin.Mobile.Services.Content;

    /// <summary>
    /// The MyDrive insights content behavior.
    /// </summary>
    public class MyDriveInsightsContentBehavior : IMyDriveInsightsContentBehavior
    {
        /// <summary>
        /// These four values are combined at 127 into the single content description requested from
        /// the server. Because they are constants, every request asks for the same identifier,
        /// area, version and locale.
        /// </summary>
        private const string ContentLocale = "en-GB";
        private const string ContentArea = "mydrive";
        private const string ContentIdentifier = "mydrive_insights";
        private const string ContentVersion = "v1";
        
        /// <summary>
        /// Only the default API timeout is read from this configuration, to size the cancellation
        /// token source for the server call.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;

        private readonly IContentRetrievalService _contentRetrievalService;

        private readonly IContentValidator<InsightsContent> _contentValidator;

        /// <summary>
        /// Acts as a local cache: GetInsights reads from it first, and UpdateRepository writes to
        /// it or clears it after a server fetch.
        /// </summary>
        private readonly IBasicRepository<DrivingInsights> _insightsContentRepository;

        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="MyDriveInsightsContentBehavior"/> class.
        /// </summary>
        /// <param name="serverConfig">The server configuration.</param>
        /// <param name="contentRetrievalService">The content retrieval service.</param>
        /// <param name="contentValidator">The content validator.</param>
        /// <param name="insightsContentRepository">The insights content repository.</param>
        /// <param name="cancellationTokenSourceProvider">The cancellation token source provider.</param>
        public MyDriveInsightsContentBehavior(
            ServerConfiguration serverConfig,
            IContentRetrievalService contentRetrievalService,
            IContentValidator<InsightsContent> contentValidator,
            IBasicRepository<DrivingInsights> insightsContentRepository,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider)
        {
            _serverConfig = serverConfig;
            _contentRetrievalService = contentRetrievalService;
            _contentValidator = contentValidator;
            _insightsContentRepository = insightsContentRepository;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
        }

        /// <inheritdoc />
        public async Task<Result<DrivingInsights>> GetInsights()
        {
            Result<DrivingInsights> serverResult;

            // Stored content is used whenever it exists, with no age or version check, so the
            // server is not contacted again until the stored entry is removed.
            if (await _insightsContentRepository.DoesExist<DrivingInsights>())
            {
                var insightsContent = await _insightsContentRepository.Get<DrivingInsights>();
                serverResult = new Result<DrivingInsights>(insightsContent);
            }
            else
            {
                // Only reached when nothing is stored, so a server failure here leaves the
                // repository unchanged.
                serverResult = await GetInsightsFromServer();
            }

            return serverResult;
        }
        
        // Get the insights content from server
        private async Task<Result<DrivingInsights>> GetInsightsFromServer()
        {
            var contentDescription = new ContentDescription(ContentIdentifier, ContentArea, ContentVersion, ContentLocale);

            ServiceResult<InsightsContent> serviceResult;

            // The token is passed only to the retrieval call, so the timeout limits the download
            // but not the repository update. The source is disposed after both have finished.
            using (var tokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                // The validator is passed in, so the service itself checks the downloaded content
                // against the expected shape before reporting success.
                serviceResult = await _contentRetrievalService.RetrieveContentAsync(
                    contentDescription, ContentLocation.Server, _contentValidator, tokenSource.Token, false);

                // Only error-free results are stored, so an invalid or timed-out download never
                // becomes cached content.
                if (serviceResult.Error == null)
                {
                    await UpdateRepository(serviceResult.ResultData.Content);
                }
            }

            // Every kind of failure becomes the same NoResultError, so callers cannot tell a
            // timeout from a validation failure. On success, the content is returned even if the
            // repository update failed.
            return serviceResult.Error == null
                ? new Result<DrivingInsights>(serviceResult.ResultData.Content)
                : new Result<DrivingInsights>(new NoResultError());
        }

        // Update the repository, removing the stored content if the update fails
        private async Task UpdateRepository(DrivingInsights content)
        {
            // When the update reports failure, the entry is removed so that DoesExist no longer
            // finds a failed write. The next GetInsights call then goes back to the server instead
            // of returning it.
            if (!await _insightsContentRepository.Update(content))
            {
                await _insightsContentRepository.Remove<DrivingInsights>();
            }
        }
    }
}
