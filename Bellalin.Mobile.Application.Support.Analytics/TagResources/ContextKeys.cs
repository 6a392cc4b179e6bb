/*
 * String constants for the keys and fixed values in the context dictionaries sent with analytics
 * reports. Keys are lower-case words joined by dots, and the fixed values are lower-case words
 * joined by hyphens. The strings themselves are what the analytics side receives, so changing one
 * changes the reported key or value, and anything matched against an earlier string no longer
 * lines up with it.
 */
namespace Bellalin.Mobile.Application.Support.Analytics.TagResources
{
    /// <summary>
    /// Keys and fixed values of the context data sent with analytics tags.
    /// </summary>
    public static class ContextKeys
    {
        public const string BrandKey = "brand";
        public const string CountryKey = "country";
        /// <summary>
        /// Age and date of birth have separate keys, so a report can carry either one or both.
        /// </summary>
        public const string CustomerAgeKey = "customer.age";
        public const string CustomerDateOfBirthKey = "customer.date.of.birth";
        public const string CustomerGenderKey = "customer.gender";
        public const string CustomerIdKey = "customer.id";
        public const string CustomerPostcodeKey = "customer.postcode";
        public const string DocumentListSuccessKey = "document.list.success";
        /// <summary>
        /// Members without a Key suffix, here and further down, are values to put under a key
        /// rather than keys themselves.
        /// </summary>
        public const string Dpa1 = "dpa-1";
        public const string Dpa2 = "dpa-2";
        public const string FullRegistration = "full-registration";
        public const string GuestRegistration = "guest-registration";
        public const string LangaugeKey = "langauge";
        public const string NumberOfPoliciesKey = "number.of.policies";
        public const string NumberOfPolicyTypesKey = "number.of.policy.types";
        public const string OfferCategoryKey = "offer.category";
        public const string OfferSuccessKey = "offer.success";
        public const string PageErrorKey = "page.error";
        public const string PensionProviderKey = "pension.provider";
        public const string PoliciesNameStatusKey = "policies.name.status";
        public const string PolicyErrorKey = "policy.error";
        public const string PolicyIdKey = "policy.id";
        public const string PolicyNameStatusKey = "policy.name.status";
        public const string PolicyStartExpireKey = "policy.start.expire";
        public const string PolicySuccessKey = "policy.success";
        public const string ProductCodeKey = "product.code";
        public const string ProductNameKey = "product.name";
        public const string ProductSubTypeKey = "product.sub.type";
        public const string ProductTypeKey = "product.type";
        public const string RegStatusKey = "reg.status";
        public const string SchemeNameKey = "scheme.name";
        public const string SchemeNamesKey = "scheme.names";
        public const string SinglePaymentSuccessKey = "single.payment.success";
        /// <summary>
        /// A language tag value, written in lower case like the other fixed values.
        /// </summary>
        public const string UKEnglish = "en-gb";
        public const string UnknownDpa = "unknown-dpa";
        public const string VersionKey = "version";
    }
}
