/*
 * Turns a raw HTTP response for a pension snapshot into a status and, only when that status is
 * Complete, a deserialized report. The status code is looked up in a fixed table, and codes not in
 * the table fall back to InProgress. Map passes the status by reference into the parser. A failed
 * read or parse therefore downgrades Complete to InProgress and yields no report, instead of
 * surfacing an exception.
 */
namespace Bellalin.Mobile.Services.Pension.Snapshot
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using Bellalin.Mobile.Application.Support.Date;
    using Bellalin.Mobile.Application.Support.Error.Exception;
    using Bellalin.Mobile.Application.Support.Logging;
    using Bellalin.Mobile.Models.Pension;
    using Bellalin.Mobile.Services.Http.Response;
    using Bellalin.Mobile.Services.Pension.Model;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class PensionSnapshotResponseMapper : IRestServiceResponseMapper<HttpResponseMessage, PensionSnapshotResult>
    {
        public ServiceResult<PensionSnapshotResult> Map(HttpResponseMessage response)
        {
            Throw.IfNull(response, nameof(response));
            
            // Example: a 500 response has no entry, so status becomes InProgress and the body is
            // never read.
            if (!StatusMap.TryGetValue(response.StatusCode, out var status))
            {
                status = PensionSnapshotStatus.InProgress;
            }

            var pensionSnapshotReport = status == PensionSnapshotStatus.Complete
                ? ParseSnapshotReport(response, ref status)
                : null;

            return new ServiceResult<PensionSnapshotResult>(new PensionSnapshotResult(status, pensionSnapshotReport));
        }

        private PensionSnapshotReport ParseSnapshotReport(HttpResponseMessage response,
            ref PensionSnapshotStatus status)
        {
            PensionSnapshotReport pensionSnapshotReport;

            try
            {
                // Map is synchronous, so the content read is awaited by blocking on it.
                var content = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                // Dates in the JSON are parsed with the application's short date format rather
                // than Json.NET's default ISO handling.
                pensionSnapshotReport = JsonConvert.DeserializeObject<PensionSnapshotReport>(content,
                    new IsoDateTimeConverter { DateTimeFormat = DateTimeValueConverterStrings.ShortDateFormatString });
            }
            catch (System.Exception ex)
            {
                Logger.Log($"Error while parsing pension snapshot: {ex.Message}");
                // Resetting the status keeps the caller from reporting Complete with a null
                // report.
                status = PensionSnapshotStatus.InProgress;
                pensionSnapshotReport = null;
            }

            return pensionSnapshotReport;
        }

        /// <summary>
        /// The keys are the same four codes that the snapshot service passes to its response
        /// processing rules.
        /// </summary>
        private static readonly IDictionary<HttpStatusCode, PensionSnapshotStatus> StatusMap =
            new Dictionary<HttpStatusCode, PensionSnapshotStatus>
            {
                {HttpStatusCode.OK, PensionSnapshotStatus.Complete},
                {HttpStatusCode.NoContent, PensionSnapshotStatus.Pending},
                {HttpStatusCode.BadRequest, PensionSnapshotStatus.Error},
                {HttpStatusCode.NotFound, PensionSnapshotStatus.DataUnavailable},
            };
    }
}
