// Stand-in for Syncfusion.Licensing (the Syncfusion packages are not served here). It accepts no licence:
// a registered key is dropped, never validated, so the charts' licence check stays in force.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}
