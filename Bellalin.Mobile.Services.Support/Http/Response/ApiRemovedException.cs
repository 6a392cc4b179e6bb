/*
 * Exception for a removed API, whose message names the given path.
 */
using System;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    public class ApiRemovedException : Exception
    {
        public ApiRemovedException(string apiPath) : base($"The API at {apiPath} has been removed.")
        {
        }
    }
}
