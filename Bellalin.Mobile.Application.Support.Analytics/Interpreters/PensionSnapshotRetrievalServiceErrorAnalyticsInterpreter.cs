/*
 * Turns a pension snapshot retrieval status into an analytics tag. The status is looked up in a
 * static table, and statuses that map to the success tag name produce a plain success tag. Every
 * other mapped status produces the snapshot error tag, with its service tag formatted into a
 * page-error context value. Statuses absent from the table produce null.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Pension;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class PensionSnapshotRetrievalServiceErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<PensionSnapshotRetrievalErrorEvent>
    {
        /// <summary>
        /// Success, SuccessPensionNotFound and CashingInPeriod all map to the success tag name.
        /// That is how InterpretEvent tells them apart from real errors, even though they arrive in
        /// an error event.
        /// </summary>
        private static readonly IDictionary<PensionSnapshotStatus, string> TagDictionary = new Dictionary<PensionSnapshotStatus, string>
        {
            { PensionSnapshotStatus.Success, ServiceTags.PensionSnapshotSuccessTagName },
            { PensionSnapshotStatus.SuccessPensionNotFound, ServiceTags.PensionSnapshotSuccessTagName },
            { PensionSnapshotStatus.CashingInPeriod, ServiceTags.PensionSnapshotSuccessTagName },
            { PensionSnapshotStatus.Unknown, ServiceTags.Unknown },
            { PensionSnapshotStatus.Offline, ServiceTags.NoConnectionError },
            { PensionSnapshotStatus.UnknownFailure, ServiceTags.UnknownConnectionError },
            { PensionSnapshotStatus.UnexpectedResponse, ServiceTags.InvalidServerResponse },
            { PensionSnapshotStatus.ParsingError, ServiceTags.ParseError },
            { PensionSnapshotStatus.Timeout, ServiceTags.Timeout },
            { PensionSnapshotStatus.PortcullisDetection, ServiceTags.PortcullisDetected }
        };

        private readonly AnalyticsConfiguration _analyticsConfiguration;
        public PensionSnapshotRetrievalServiceErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        protected override AnalyticsTag InterpretEvent(PensionSnapshotRetrievalErrorEvent toInterpret)
        {
            AnalyticsTag errorToLog = null;

            // An unmapped status skips both branches and leaves errorToLog null.
            if (TagDictionary.TryGetValue(toInterpret.Error, out string serviceTag))
            {
                // Routing is by string value: any status whose mapped tag equals
                // PensionSnapshotSuccessTagName gets the success tag without context. For example,
                // Offline maps to NoConnectionError, fails this test, and is formatted into
                // BaseTag|PensionSnapshotErrorTagFormat.
                if (serviceTag == ServiceTags.PensionSnapshotSuccessTagName)
                {
                    errorToLog = new AnalyticsTag
                    {
                        Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.PensionSnapshotSuccessTagName}"
                    };
                }
                else
                {
                    errorToLog = new AnalyticsTag
                    {
                        Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.PensionSnapshotErrorTagName}",
                        Context = new Dictionary<string, object>()
                        {
                            [ContextKeys.PageErrorKey] =  string.Format($"{_analyticsConfiguration.BaseTag}|{ServiceTags.PensionSnapshotErrorTagFormat}", serviceTag),
                        }
                    };
                }
            }

            return errorToLog;
        }
    }
}
