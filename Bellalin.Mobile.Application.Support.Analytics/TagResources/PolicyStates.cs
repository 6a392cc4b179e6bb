namespace Bellalin.Mobile.Application.Support.Analytics.TagResources
{
    /// <summary>
    /// The policy state names reported in the policy name-status context.
    /// </summary>
    public static class PolicyStates
    {
        public const string Active = "active";
        public const string Pending = "pending";
        public const string Stopped = "stopped";
        public const string Suspended = "suspended";
        public const string Lapsed = "lapsed";
        public const string Arrears = "arrears";
        public const string Unknown = "unknown";
    }
}
