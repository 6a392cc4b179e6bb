namespace Bellalin.Mobile.Application.Support.Analytics.TagResources
{
    /// <summary>
    /// The workplace service levels reported in the customer context.
    /// </summary>
    public static class WorkplaceServiceLevels
    {
        public const string Configured = "configured";
        public const string ServiceOnly = "service-only";
    }
}
