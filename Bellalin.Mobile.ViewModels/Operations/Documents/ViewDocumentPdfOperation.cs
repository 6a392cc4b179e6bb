/*
 * Supplies the bytes and display name of a PDF document in two ways. ViewDocumentPdfOperation
 * takes a document id and name from its model and reads the bytes from the service result cache,
 * raising change notifications on the view model that contains it. WebPdfViewerViewModel reads the
 * same two values from its navigation context and downloads the bytes over HTTP, with a timeout
 * taken from server configuration and an alert when the download fails. Nothing is loaded until
 * Initialize or SetUp runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.DocumentRetrieval.Models;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Operations.Developer;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Services.Support.Http.Request;
using MvvmCross.Navigation;

namespace Bellalin.Mobile.ViewModels.Operations.Documents
{
    [ExcludeFromIntegrationCoverage]
    public class ViewDocumentPdfOperation : BaseViewModelOperation, IViewDocumentPdfOperation
    {
        /// <summary>
        /// Initialize expects this cache to already hold a PolicyDocumentRetrievalResult stored
        /// under the document id.
        /// </summary>
        private readonly IServiceResultCache _serviceResultCache;

        private byte[] _documentData;
        public byte[] DocumentData
        {
            get => _documentData;
            // The setter notifies the containing view model rather than this operation, so
            // bindings on the owning screen see the new bytes.
            private set
            {
                _documentData = value;
                RaisePropertyChangedForContainingViewModel(nameof(DocumentData));
            }
        }

        private string _documentName;
        public string DocumentName
        {
            get => _documentName;
            private set
            {
                _documentName = value;
                RaisePropertyChangedForContainingViewModel(nameof(DocumentName));
            }
        }

        public ViewDocumentPdfOperation(IServiceResultCache serviceResultCache)
        {
            _serviceResultCache = serviceResultCache;
        }

        public void Initialize(ViewDocumentPdfOperationModel context)
        {
            // A null context or an empty DocumentId compares as not true here and leaves
            // DocumentData as it was; otherwise the id is used as the cache key.
            if (context?.DocumentId.IsNotNullOrEmpty() == true)
            {
                DocumentData = _serviceResultCache
                    .GetResult<PolicyDocumentRetrievalResult>(context.DocumentId)
                    .ResultData
                    .DocumentData;
            }

            // The name is set independently of the data, so a context with a name but no id
            // changes only DocumentName.
            if (context?.DocumentName.IsNotNullOrEmpty() == true)
            {
                DocumentName = context.DocumentName;
            }
        }
    }

    [ExcludeFromCodeCoverage]
    public sealed class ViewDocumentPdfOperationModel
    {
        public string DocumentId { get; set; }

        public string DocumentName { get; set; }
    }

    #region helper stuff

    /// <summary>
    /// Unlike the operation above, this view model fetches the PDF itself and raises change
    /// notifications on itself.
    /// </summary>
    public class WebPdfViewerViewModel : BaseViewModel
    {
        private byte[] _documentData;
        public byte[] DocumentData
        {
            get => _documentData;
            private set
            {
                _documentData = value;
                RaisePropertyChanged(nameof(DocumentData));
            }
        }

        private string _documentName;
        public string DocumentName
        {
            get => _documentName;
            private set
            {
                _documentName = value;
                RaisePropertyChanged(nameof(DocumentName));
            }
        }

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly ICancellationTokenSourceProvider _tokenSourceProvider;
        private readonly ServerConfiguration _serverConfiguration;
        private readonly Bellalin.Mobile.Application.Support.Bus.IEventBus _eventBus;

        public WebPdfViewerViewModel(
            Bellalin.Mobile.Application.Support.Bus.IEventBus eventBus,
            IHttpConnection httpConnection,
            IHttpRequestFactory httpRequestFactory,
            ICancellationTokenSourceProvider tokenSourceProvider,
            ServerConfiguration serverConfiguration)
        {
            _eventBus = eventBus;
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _tokenSourceProvider = tokenSourceProvider;
            _serverConfiguration = serverConfiguration;
        }

        public async Task SetUp()
        {
            PdfViewerNavigationData navigationData = this.GetNavigationContext<PdfViewerNavigationData>();

            // With an empty DocumentId neither the data nor the name is set.
            if (navigationData.DocumentId.IsNotNullOrEmpty())
            {
                // The document id is handed to the request factory together with GET to build the
                // request.
                HttpRequestMessage request = _httpRequestFactory.Create(navigationData.DocumentId, HttpMethod.Get);
                try
                {
                    // GetCancellationTokenSource is given the configured default API timeout in
                    // seconds, and the source is disposed once the body has been read or an
                    // exception leaves the block.
                    using (var tokenSource = _tokenSourceProvider.GetCancellationTokenSource(_serverConfiguration.Api.DefaultTimeoutSeconds))
                    {
                        HttpResponseMessage response = await _httpConnection.ExecuteRequestAsync(request, tokenSource.Token);
                        // A non-success HTTP status throws here and ends in the failure alert.
                        response.EnsureSuccessStatusCode();
                        DocumentData = await response.Content.ReadAsByteArrayAsync();
                    }
                }
                catch (System.Exception e)
                {
                    // Any exception inside the try is logged by its message only, and DocumentData
                    // keeps its previous value.
                    Logger.Log(e.Message);
                    ShowErrorAlert();
                }

                // The name is set even after a failed download, so a screen can show a title with
                // no document.
                DocumentName = navigationData.DocumentName;
            }
        }

        /// <summary>
        /// The alert has a single neutral OK button with no command attached.
        /// </summary>
        private void ShowErrorAlert() =>
            SimplePopupPresenter.ShowAlert(
                new AlertViewModel
                {
                    Message = CommonStrings.LoadingFailedMessage,
                    NeutralAction = new Tuple<string, Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand>(CommonStrings.Ok, null)
                });
    }

    #endregion
}
