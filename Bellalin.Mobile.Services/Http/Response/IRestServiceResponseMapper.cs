namespace Bellalin.Mobile.Services.Http.Response
{
    /// <summary>
    /// Maps a service response into the result that callers receive.
    /// </summary>
    public interface IRestServiceResponseMapper<TResponse, TResult>
    {
        ServiceResult<TResult> Map(TResponse response);
    }
}
