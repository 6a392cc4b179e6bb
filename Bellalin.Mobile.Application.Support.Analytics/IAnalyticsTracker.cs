/*
 * Analytics tracker contract covering initialisation and reporting app states, user actions or
 * prebuilt tags with optional extra data. It also covers adding context data as a dictionary or
 * single pair, view lifecycle tracking, and an async URL visitor-info method.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Application.Support.Analytics
{
    public interface IAnalyticsTracker
    {
        void Initialize();
        void ReportAppState(string appState, IDictionary<string, object> additionalData = null);
        void ReportUserAction(string userAction, IDictionary<string, object> additionalData = null);
        void ReportTag(AnalyticsTag analyticsTag);
        void AddContextData(IDictionary<string, object> contextData);
        void AddContextData(string key, object value);
        void StartTrackingViewLifecycle();
        void StopTrackingViewLifecycle();
        Task<string> GetUrlWithVisitorInfo(string url);
    }
}
