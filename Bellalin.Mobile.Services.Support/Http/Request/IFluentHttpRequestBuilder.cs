/*
 * Describes a chained request builder: each With method returns a builder for further calls, and
 * one of two Build methods ends the chain with either a plain message or one carrying cookies.
 */
using System;
using System.Net.Http;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Services.Support.Http.Request {
    
    /// <summary>
    /// Interface for a class to construct HttpRequestMessages
    /// </summary>
    public interface IFluentHttpRequestBuilder 
    {
        IFluentHttpRequestBuilder WithAuthHeader(string scheme, string parameter);
        IFluentHttpRequestBuilder WithContent(object content);
        HttpRequestMessage Build(HttpMethod method, Uri requestUri);
        HttpRequestMessageWithCookies BuildWithCookies(HttpMethod method, Uri requestUri);
    }
}
