// Stand-in for Syncfusion.Licensing (the Syncfusion packages are not served here). It accepts no licence:
// a registered key is kept but never validated, so the charts' licence check stays in force.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static string RegisteredLicense { get; private set; }

        public static void RegisterLicense(string licenseKey)
        {
            RegisteredLicense = licenseKey;
        }
    }
}
