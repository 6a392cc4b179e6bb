namespace Bellalin.Mobile.ViewModels.Support.Preferences
{
    /// <summary>
    /// The document type names that the paperless preferences list shows for each kind of policy.
    /// </summary>
    public static class PaperlessPreferencesDisplayNames
    {
        public const string Motor = "Motor";
        public const string Home = "Home";
        public const string MyMoney = "MyMoney";
        public const string DirectInvestments = "Direct Investments";
        public const string AdvisedInvestments = "Advised Investments";
    }
}
