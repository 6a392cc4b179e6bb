/*
 * Constant launch targets: two custom-scheme app URIs and one relative login path.
 */
namespace Bellalin.Mobile.Models.Apps
{
    public static class AppLaunchUris
    {
        public const string SolsaVia = "solsavia://launchapp";

        public const string MyWorkplace = "myworkplace://launchapp";

        public const string MarketingUniversalLoginPath = "/app-login";
    }
}
