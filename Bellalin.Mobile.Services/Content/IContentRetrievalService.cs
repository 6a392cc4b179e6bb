using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Content
{
    /// <summary>
    /// Loads content documents, bundled with the app or from the content server, as the type asked for.
    /// </summary>
    public interface IContentRetrievalService
    {
        string GetContent(string filename);

        Task<ServiceResult<TContent>> RetrieveContentAsync<TContent>(ContentDescription contentDescription, ContentLocation contentLocation, CancellationToken token, bool useSecureContent = false) where TContent : class;

        Task<ServiceResult<TContent>> RetrieveContentAsync<TContent>(ContentDescription contentDescription, ContentLocation contentLocation, IContentValidator<TContent> contentValidator, CancellationToken token, bool useSecureContent = false) where TContent : class;
    }
}
