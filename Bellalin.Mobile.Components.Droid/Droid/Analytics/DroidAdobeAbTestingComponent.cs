/*
 * Requests content for one location from the Adobe Target extension and returns the answer as a
 * Task. GetAbTestingData builds a single request, and its TargetCallback completes the shared
 * TaskCompletionSource with the returned object's string form, so the Task finishes only when the
 * SDK calls back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Adobe.Marketing.Mobile;
using Bellalin.Mobile.Components.Analytics;

namespace Bellalin.Mobile.Components.Droid.Analytics
{
    public class DroidAdobeAbTestingComponent : IAbTestingComponent
    {
        public Task<string> GetAbTestingData(string abLocation, IDictionary<string, object> additionalData = null)
        {
            var tcs = new TaskCompletionSource<string>();
            // Each value is turned into text with ToString; a null additionalData passes null
            // parameters to the builder.
            var additionalParameters = additionalData?.ToDictionary(x => x.Key, x => x.Value.ToString());
            var targetParameters = new TargetParameters.Builder().Parameters(additionalParameters).Build();
            // string.Empty is passed as the request's default content.
            var targetRequest = new TargetRequest(abLocation, targetParameters, string.Empty, new TargetCallback(tcs));
            var targetList = new List<TargetRequest>();
            targetList.Add(targetRequest);
            ACPTarget.RetrieveLocationContent(targetList, null);
            return tcs.Task;
        }
        
    }

    internal class TargetCallback : Java.Lang.Object, IAdobeCallback
    {
        private readonly TaskCompletionSource<string> _tcs;

        public TargetCallback(TaskCompletionSource<string> tcs)
        {
            _tcs = tcs;
        }

        public void Call(Java.Lang.Object targetObject)
        {
            _tcs.SetResult(targetObject.ToString());
        }
    }
}
