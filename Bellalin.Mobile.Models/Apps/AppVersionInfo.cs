/*
 * Settable holder for the latest app version, release notes and minimum OS version, all as raw
 * strings.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Apps
{
    [ExcludeFromCodeCoverage]
    public class AppVersionInfo
    {
        public string LatestAppVersion { get; set; }

        public string ReleaseNotes { get; set; }

        public string MinimumOsVersion { get; set; }
    }
}
