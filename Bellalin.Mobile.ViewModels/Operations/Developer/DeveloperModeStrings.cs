/*
 * Collects developer-mode names in one place: a folder name for standalone files, two context keys
 * for the API name and response subfolder, and the API response names listed as dynamic.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    public static class DeveloperModeStrings
    {
        public static string StandaloneFilesFolderName = "StandAloneFiles";
        public static string ApiNameContextKey = "ApiName";
        public static string ResponseSubFolderContextKey = "SubFolder";

        public static readonly string[] DynamicApiResponseNames = new[]
        {
            "Document",
            "DocumentsRetrieval",
            "GroupAccount",
            "PensionSnapshotReport",
            "PlatformAccount",
            "Policy",
            "PolicySupport",
            "Vehicle"
        };
    }
}
