using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Components.Cookies;
using Bellalin.Mobile.Components.Http.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    /// <summary>
    /// Runs the recognised-error rules first, then the accepted-status check, then the optional
    /// body, header and cookie extraction. Any extracted headers and cookies are written into the
    /// shared stores.
    /// </summary>
    public class HttpResponseProcessor : IHttpResponseProcessor
    {
        private readonly ICookieStore _cookieStore;
        private readonly IHttpHeaderStore _httpHeaderStore;
        private readonly IHttpResponseErrorRules _httpErrorRules;

        /// <summary>
        /// Constructor for the HttpResponseProcessor class.
        /// </summary>
        /// <param name="cookieStore">The CookieStore instance to be used to store cookies.</param>
        /// <param name="httpHeaderStore">The HttpHeaderStore instance</param>
        /// <param name="httpErrorRules">The HttpErrorRules instance to use to compare with sent responses.</param>
        public HttpResponseProcessor(ICookieStore cookieStore, IHttpHeaderStore httpHeaderStore, IHttpResponseErrorRules httpErrorRules)
        {
            _cookieStore = cookieStore;
            _httpHeaderStore = httpHeaderStore;
            _httpErrorRules = httpErrorRules;
        }

        /// <summary>
        /// Processes a given HttpResponseMessage, taking into account Cookies, headers, and HttpStatusCode
        /// The processing rules applied are specified by rules argument.
        ///
        /// The method will check the StatusCode is contained within the StatusCode collection within rules.
        /// If the code is found, the deserialise will take place - this will ensure the response is valid json
        /// that can be deserialised to type T. The cookie collection will be checked and search for any missing.
        /// headers, be those across extracing the headers from the response header store.
        ///
        /// If the model has been serialised, and the status code is valid, but one of the supplied cookies
        /// is missing, an exception will be thrown.
        /// </summary>
        /// <typeparam name="T">The reference type response to deserialise from calling code.</typeparam>
        /// <param name="response">The HttpResponseMessage to process</param>
        /// <param name="processingOptions">The HttpResponseProcessingRules to use when processing the request.</param>
        /// <returns>The object of type T, the deserialised response</returns>
        /// <exception cref="ResponseProcessorException">
        /// An instance of ResponseProcessor exception for one of several reasons:
        /// </exception>
        public async Task<T> ProcessResponse<T>(HttpResponseMessage response,
            HttpResponseProcessingRules processingOptions)
            where T : class
        {
            Application.Support.Error.Exception.Throw.IfNull(response, nameof(response));
            Application.Support.Error.Exception.Throw.IfNull(processingOptions, nameof(processingOptions));

            // Known errors throw before the status check, so a 410 or 422 stays a typed exception
            // even when its code is in the accepted list.
            var containsException = _httpErrorRules.IsRecognisedError(response, out var ex);
            if (containsException)
            {
                throw ex;
            }

            T processedResponse;
            if (processingOptions.AcceptedStatusCodes.Any(code => code == response.StatusCode))
            {
                // The body is only read and deserialised for accepted codes. Invalid JSON surfaces
                // as a Newtonsoft exception, and an empty body gives null.
                var responseContent = await response.Content.ReadAsStringAsync();
                processedResponse = JsonConvert.DeserializeObject<T>(responseContent);
            }
            else
            {
                string exceptionMessage = $"The HTTP response received is invalid. Status code is: {response.StatusCode}";
                // The status code is carried on the exception so the retry policy can decide
                // whether this failure is retryable.
                throw new ResponseProcessorException(exceptionMessage, ResponseProcessorFailureReason.InvalidStatusCode, response.StatusCode);
            }

            // Headers are checked after deserialisation, so a missing header still costs one body
            // read.
            if (!ExtractHttpHeadersFromResponse(response, processingOptions.RequiredHeaders))
            {
                throw new ResponseProcessorException("One or more required HttpHeaders not found in response.",
                    ResponseProcessorFailureReason.MissingRequiredHeaders, response.StatusCode);
            }

            return processedResponse;
        }

        /// <summary>
        /// Processes a given HttpResponseMessage with cookies, taking into account Cookies, headers, and HttpStatusCode.
        /// The processing rules applied are specified by rules argument.
        ///
        /// The method will check the StatusCode is contained within the StatusCode collection within rules.
        /// If the code is found, the deserialise will take place - this will ensure the response is valid json
        /// that can be deserialised to type T. The cookie collection will be checked and search for any missing.
        /// headers, be those across extracing the headers from the response header store. 
        ///
        /// If the model has been serialised, and the status code is valid, but one of the supplied cookies
        /// is missing, an exception will be thrown.
        /// </summary>
        /// <typeparam name="T">The reference type response to deserialise from calling code.</typeparam>
        /// <param name="response">The HttpResponseMessage to process</param>
        /// <param name="processingOptions">The HttpResponseProcessingRules to use when processing the request.</param>
        /// <returns>The object of type T, the deserialised response</returns>
        /// <exception cref="ResponseProcessorException">
        /// An instance of ResponseProcessor exception for one of several reasons:
        /// </exception>
        public async Task<T> ProcessResponseWithCookies<T>(HttpResponseMessageWithCookies response,
            HttpResponseProcessingRules processingOptions) where T : class
        {
            Application.Support.Error.Exception.Throw.IfNull(response, nameof(response));
            Application.Support.Error.Exception.Throw.IfNull(processingOptions, nameof(processingOptions));

            // The nested ProcessResponse call runs these error rules again. This first pass only
            // throws earlier.
            var containsException = _httpErrorRules.IsRecognisedError(response.ResponseMessage, out var ex);
            if (containsException)
            {
                throw ex;
            }

            var responseModel = await ProcessResponse<T>(response.ResponseMessage, processingOptions);

            // Cookies are extracted only after status, body and headers have passed, so a failed
            // response stores no cookies through this path.
            if (!ExtractCookiesFromResponse(response, processingOptions.RequiredCookies))
            {
                throw new ResponseProcessorException("One or more required cookies not found in response.",
                    ResponseProcessorFailureReason.MissingRequiredCookies, response.ResponseMessage.StatusCode);
            }

            return responseModel;
        }

        /// <summary>
        /// Processes a given HttpResponseMessage, taking into account Cookies, headers, and HttpStatusCode
        /// The processing rules applied are specified by rules argument.
        ///
        /// The method will check the StatusCode is contained within the StatusCode collection within rules.
        /// If the code is found, the deserialise will take place - this will ensure the response is valid json
        /// that can be deserialised to type T. The cookie collection will be checked and search for any missing.
        /// headers, be those across extracing the headers from the response header store.
        ///
        /// If the model has been serialised, and the status code is valid, but one of the supplied cookies
        /// is missing, an exception will be thrown.
        /// </summary>
        /// <param name="response">The HttpResponseMessage to process</param>
        /// <param name="processingOptions">The HttpResponseProcessingRules to use when processing the request.</param>
        /// <returns>True or false depending on if the response processed successfully</returns>
        /// <exception cref="ResponseProcessorException">
        /// An instance of ResponseProcessor exception for one of several reasons:
        /// </exception>
        public bool ProcessResponse(HttpResponseMessage response, HttpResponseProcessingRules processingOptions)
        {
            Application.Support.Error.Exception.Throw.IfNull(response, nameof(response));
            Application.Support.Error.Exception.Throw.IfNull(processingOptions, nameof(processingOptions));

            var containsException = _httpErrorRules.IsRecognisedError(response, out var ex);
            if (containsException)
            {
                throw ex;
            }

            // Only reports whether the status is accepted. No headers, cookies or body are
            // processed.
            return processingOptions.AcceptedStatusCodes.Any(code => code == response.StatusCode);
        }

        /// <summary>
        /// Processes a given HttpResponseMessage with cookies, taking into account Cookies, headers, and HttpStatusCode.
        /// The processing rules applied are specified by rules argument.
        ///
        /// The method will check the StatusCode is contained within the StatusCode collection within rules.
        /// If the code is found, the deserialise will take place - this will ensure the response is valid json
        /// that can be deserialised to type T. The cookie collection will be checked and search for any missing.
        /// headers, be those across extracing the headers from the response header store.
        ///
        /// If the model has been serialised, and the status code is valid, but one of the supplied cookies
        /// is missing, an exception will be thrown.
        /// </summary>
        /// <param name="response">The HttpResponseMessage to process</param>
        /// <param name="processingOptions">The HttpResponseProcessingRules to use when processing the request.</param>
        /// <returns>True or false depending on if the response processed successfully</returns>
        /// <exception cref="ResponseProcessorException">
        /// An instance of ResponseProcessor exception for one of several reasons:
        /// </exception>
        public bool ProcessResponseWithCookies(HttpResponseMessageWithCookies response,
            HttpResponseProcessingRules processingOptions)
        {
            Application.Support.Error.Exception.Throw.IfNull(response, nameof(response));
            Application.Support.Error.Exception.Throw.IfNull(processingOptions, nameof(processingOptions));

            var containsException = _httpErrorRules.IsRecognisedError(response.ResponseMessage, out var ex);
            if (containsException)
            {
                throw ex;
            }

            // Short-circuits in this order, so a cookie check that fails stops header extraction.
            // Cookies may already have been stored before a later header check fails.
            if (processingOptions.AcceptedStatusCodes.Any(code => code == response.ResponseMessage.StatusCode) &&
                ExtractCookiesFromResponse(response, processingOptions.RequiredCookies) &&
                ExtractHttpHeadersFromResponse(response.ResponseMessage, processingOptions.RequiredHeaders))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Extract cookies from an http response and insert into an underlying cookie store.
        /// </summary>
        /// <param name="response">The http response with cookies.</param>
        /// <param name="requiredCookies">The cookie names expected in the response.</param>
        /// <returns>Returns true if all required cookies are found else returns false.</returns>
        private bool ExtractCookiesFromResponse(HttpResponseMessageWithCookies response, IList<string> requiredCookies)
        {
            var uri = response.ResponseMessage.RequestMessage.RequestUri;
            var baseUrl = uri.GetComponents(UriComponents.Host | UriComponents.Scheme, UriFormat.SafeUnescaped);

            // Only cookies the container would send to the root path of that host are collected.
            var cookies = response.Cookies.GetCookies(new Uri(baseUrl));
            if (cookies.Count > 0)
            {
                // Empty collections are skipped so the store is not written for responses that set
                // no cookies.
                _cookieStore.InsertCookies(baseUrl, cookies);
            }

            // Check all cookies are present
            return !requiredCookies.Any(cookieName => cookies[cookieName] == null);
        }

        /// <summary>
        /// Extracts the http headers found in the response into the HttpHeaderStore
        /// </summary>
        /// <param name="response">The http response to search for headers in.</param>
        /// <param name="requiredHeaders">The header names expected in the response.</param>
        /// <returns>Returns true if all required headers are found else returns false.</returns>
        private bool ExtractHttpHeadersFromResponse(HttpResponseMessage response, IList<string> requiredHeaders)
        {
            bool allRequiredHeadersFound = false;
            if (requiredHeaders != null && requiredHeaders.Any())
            {
                // Matching is case-insensitive on the header name. The count equality assumes the
                // required names are distinct and each appears once.
                var httpHeaders = response.Headers.Where(header => requiredHeaders.Contains(header.Key, StringComparer.OrdinalIgnoreCase)).ToList();
                if (httpHeaders.Count == requiredHeaders.Count)
                {
                    // Headers are stored only when every required header is present. A partial
                    // match stores nothing.
                    _httpHeaderStore.AddHeaders(httpHeaders);
                    allRequiredHeadersFound = true;
                }
            }
            else
            {
                // Having no required headers counts as success, but nothing is stored either.
                allRequiredHeadersFound = true;
            }

            return allRequiredHeadersFound;
        }
    }
}
