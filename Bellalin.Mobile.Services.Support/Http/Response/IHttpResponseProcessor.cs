/*
 * Processes responses under a set of rules. Two generic methods asynchronously yield an object of
 * reference type T, and two return a bool. Each pair has one overload for plain responses and one
 * for responses carrying cookies.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    public interface IHttpResponseProcessor
    {
        Task<T> ProcessResponse<T>(HttpResponseMessage response, HttpResponseProcessingRules processingOptions) where T : class;
        Task<T> ProcessResponseWithCookies<T>(HttpResponseMessageWithCookies response, HttpResponseProcessingRules processingOptions) where T : class;
        bool ProcessResponse(HttpResponseMessage response, HttpResponseProcessingRules processingOptions);
        bool ProcessResponseWithCookies(HttpResponseMessageWithCookies response, HttpResponseProcessingRules processingOptions);
    }
}
