/*
 * Marker exception with no data, thrown by HttpResponseErrorRules for a 503 response with
 * particular reason and server headers.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    [ExcludeFromCodeCoverage]
    public sealed class PortcullisDetectedException : Exception
    {
        public PortcullisDetectedException()
        { }
    }
}
