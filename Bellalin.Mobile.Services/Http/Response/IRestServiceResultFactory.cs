using System;

namespace Bellalin.Mobile.Services.Http.Response
{
    /// <summary>
    /// Turns a response, or the exception of a failed call, into a service result.
    /// </summary>
    public interface IRestServiceResultFactory<TResponse, TResult>
    {
        ServiceResult<TResult> Convert(TResponse responseToConvert);

        ServiceResult<TResult> Convert(Exception ex);
    }
}
