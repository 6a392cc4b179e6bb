using System;

namespace Bellalin.Mobile.Services.Http.Response
{
    /// <summary>
    /// Turns an exception from a service call into a service error.
    /// </summary>
    public interface IRestServiceErrorMapper
    {
        ServiceError Map(Exception ex);
    }
}
