/*
 * Marker exception with no data, thrown by HttpResponseErrorRules for a response with status 422.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    [ExcludeFromCodeCoverage]
    public sealed class UnprocessableEntityException : Exception
    {
        public UnprocessableEntityException()
        { }
    }
}
