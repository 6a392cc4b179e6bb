using System.Collections.Generic;

namespace Bellalin.Mobile.Application.Support.Analytics
{
    /// <summary>
    /// One analytics report: its name, whether it is a state change or a user action, and the
    /// context values sent with it.
    /// </summary>
    public class AnalyticsTag
    {
        public string Name { get; set; }

        public AnalyticsTagType Type { get; set; }

        public IDictionary<string, object> Context { get; set; }
    }
}
