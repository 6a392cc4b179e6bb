/*
 * Combines a response mapper and an error mapper behind one interface. A parsed response is handed
 * to the response mapper, which builds the whole ServiceResult, while an exception is mapped to a
 * ServiceError and wrapped in a new ServiceResult.
 */
using System;

namespace Bellalin.Mobile.Services.Http.Response
{
    public class RestServiceResultFactory<TResponse, TResult> : IRestServiceResultFactory<TResponse, TResult>
    {
        private readonly IRestServiceResponseMapper<TResponse, TResult> _responseMapper;
        private readonly IRestServiceErrorMapper _errorMapper;

        public RestServiceResultFactory(
            IRestServiceResponseMapper<TResponse, TResult> responseMapper,
            IRestServiceErrorMapper errorMapper)
        {
            _responseMapper = responseMapper;
            _errorMapper = errorMapper;
        }

        public ServiceResult<TResult> Convert(TResponse responseToConvert)
            => _responseMapper.Map(responseToConvert);

        public ServiceResult<TResult> Convert(Exception ex)
            => new ServiceResult<TResult>(_errorMapper.Map(ex));
    }
}
