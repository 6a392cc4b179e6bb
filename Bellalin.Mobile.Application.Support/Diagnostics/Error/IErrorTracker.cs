/*
 * Records a failure together with optional key-value metadata describing its context.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Application.Support.Diagnostics.Error
{
    public interface IErrorTracker
    {
        void TrackError(System.Exception exception, IDictionary<string, string> metadata = null);
    }
}
