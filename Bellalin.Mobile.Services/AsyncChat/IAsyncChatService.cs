/*
 * Contract for authenticating a user for chat, returning the outcome wrapped in a ServiceResult
 * and accepting a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.AsyncChat
{
    public interface IAsyncChatService
    {
        Task<ServiceResult<AsyncChatResult>> AuthenticateUserForChat( AsyncChatRequest asyncChatRequest, CancellationToken cancellationToken );
    }
}
