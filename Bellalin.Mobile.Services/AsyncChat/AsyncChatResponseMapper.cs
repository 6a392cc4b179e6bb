/*
 * Turns a raw chat authentication reply into a successful ServiceResult, HTML-decoding both fields
 * so that, for example, a token containing "&amp;" reaches callers as "&".
 */
using System.Net;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.AsyncChat
{
    public class AsyncChatResponseMapper : IRestServiceResponseMapper<AsyncChatResponse, AsyncChatResult>
    {
        public ServiceResult<AsyncChatResult> Map( AsyncChatResponse response )
        {
            // Guards against a null reply before its fields are read.
            Throw.IfNull( response, "response" );

            var result = new AsyncChatResult
            {
                Status = WebUtility.HtmlDecode( response.Status ),
                Token = WebUtility.HtmlDecode( response.Token )
            };

            return new ServiceResult<AsyncChatResult>( result );
        }
    }
}
