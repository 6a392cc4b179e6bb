/*
 * Maps an outgoing HTTP request path, and where needed its method, to the name of a canned
 * response for simulated connections. Two static tables hold the mappings: one pairs a path regex
 * and a method with a fixed name, and the other pairs a path regex with a format string that is
 * filled from a captured path segment. GetSimulatedResponseName tries the fixed table first and
 * falls back to the format table. It throws SimulatedResponseRegistryException when neither table
 * yields a name, or when the fixed table is ambiguous for the method. The other public members
 * list the known names and formats and check whether a path fits a given name. Both tables are
 * static and nothing in the class modifies them after initialisation, so every instance shares the
 * same mappings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// Holds no instance state; each call reads only the two static tables below.
    /// </summary>
    public class SimulatedResponseRegistry : ISimulatedResponseRegistry
    {
        /// <summary>
        /// Index of the capture group used to fill a dynamic name format. Every dynamic pattern
        /// begins with the (Messaging|MessagingApi) alternation, which is group 1, so group 2 is
        /// the first parenthesised path segment after it; group 0 would be the whole match.
        /// </summary>
        private const int CaptureGroupIndex = 2;

        /// <summary>
        /// Fixed mappings as (path pattern, HTTP method, response name). Most patterns are
        /// unanchored, so matching finds them anywhere in the path and a longer path can satisfy
        /// several entries. Several entries share one pattern and differ only by method, as with
        /// the snapshot, idverification and preference pairs. List order does not decide the
        /// result, because lookup counts all matching entries and then narrows by method. Names may
        /// repeat across entries; UserLogin, for example, appears for three different paths.
        /// </summary>
        private static readonly IList<Tuple<Regex, HttpMethod, string>> StaticResponseNames = new List<Tuple<Regex, HttpMethod, string>>
        {
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/policies/[a-zA-z0-9]*/replaceVehicle"),
                HttpMethod.Post,
                "MotorMtaQuote"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/mobileaccess/RegisterDevice"),
                HttpMethod.Post,
                "DeviceRegistration"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/mobileaccess/DeviceLogin"),
                HttpMethod.Post,
                "UserLogin"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/mobileaccess/UserLogin"),
                HttpMethod.Post,
                "UserLogin"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/avivasecurityapi/v\\d/device/userlogin"),
                HttpMethod.Post,
                "UserLogin"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/oauthaccess/token"),
                HttpMethod.Post,
                "OAuthLogin"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/avivasecurityauthservice/v\\d/revoke"),
                HttpMethod.Post,
                "RevokeToken"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/pkmslogout"),
                HttpMethod.Get,
                "Logout"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v\\d/customers/createGuest"),
                HttpMethod.Post,
                "UserRegistration"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/customers/createExternalReference"),
                HttpMethod.Put,
                "UpdateUser"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v\\d/customers/activate"),
                HttpMethod.Put,
                "VerifyUser"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v\\d/customers/requestactivation"),
                HttpMethod.Post,
                "ResendVerification"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/customer/profileChange/eligibility"),
                HttpMethod.Get,
                "ProfileChangeEligibility"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/customer/profileChange/changeAddress"),
                HttpMethod.Put,
                "ProfileChangeAddress"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/customer/$"),
                HttpMethod.Get,
                "Customer"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/mta/accept"),
                HttpMethod.Post,
                "MtaQuoteAcceptance"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/recommendations"),
                HttpMethod.Get,
                "UserRecommendations"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/exchange/[a-zA-z0-9]*/[a-zA-z0-9]*"),
                HttpMethod.Post,
                "DataExchange"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/mobileaccess/getSSOtoken"),
                HttpMethod.Get,
                "AuthenticationToken"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/api2/drivers/[a-zA-z0-9\\-]*/achievements/[0-9]*"),
                HttpMethod.Post,
                "UploadAchievement"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/api2/v2/drivers/[a-zA-z0-9\\-]*/snapshot"),
                HttpMethod.Get,
                "GetLatestSnapshot"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/api2/v2/drivers/[a-zA-z0-9\\-]*/snapshot/\\d*/complete"),
                HttpMethod.Put,
                "CompleteSnapshot"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/api2/v2/drivers/[a-zA-z0-9\\-]*/snapshot"),
                HttpMethod.Post,
                "CreateSnapshot"),

            // Fast Track
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v\\d/fasttrack/validate/[a-zA-z0-9]*"),
                HttpMethod.Get,
                "ValidateFastTrackCode"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v\\d/fasttrack/register"),
                HttpMethod.Post,
                "FastTrackRegistration"),

            // Marketing Preferences
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/marketingPreferences"), 
                HttpMethod.Get,
                "MarketingPreferencesRetrieve"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/marketingPreferences"), 
                HttpMethod.Put,
                "MarketingPreferencesUpdate"),

            // Communication Preferences
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/profile/communicationPreferences"),
                HttpMethod.Get,
                "CommunicationPreferencesRetrieve"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/profile/communicationPreferences"),
                HttpMethod.Put,
                "CommunicationPreferencesUpdate"),

            // Quote Engine
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/journey"),
                HttpMethod.Get,
                "QuoteEngine"),
                
            //Pensions Beneficiaries Retrieve
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/pensions/[\\S]*/beneficiaries$"),
                HttpMethod.Get,
                "PensionBeneficiaries"),

            // Pensions Beneficiaries Update
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/pensions/[\\S]*/beneficiaries$"),
                HttpMethod.Post,
                "PensionBeneficiariesUpdate"),

            // Pensions Beneficiaries Form Values
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/pensions/[\\S]*/beneficiaries/formValues"),
                HttpMethod.Get,
                "PensionBeneficiariesFormValues"),

            // Pensions Performance Over Time
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/pensions/[\\S]*/performanceOverTime"),
                HttpMethod.Get,
                "Pension"),

            // Pensions Funds
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v2/pensions/[\\S]*/funds"),
                HttpMethod.Get,
                "PensionFunds"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/pensions/[\\S]*/monetarytransactiontotals"),
                HttpMethod.Get,
                "PensionComponents"),
                
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/api/v1/customers/([a-zA-z0-9]*)/idverification"),
                HttpMethod.Get,
                "CustomerIdVerification"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/api/v1/customers/([a-zA-z0-9]*)/idverification"),
                HttpMethod.Post,
                "StartPhotoVerification"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/api/v1/customers/([a-zA-z0-9]*)/idverification"),
                HttpMethod.Put,
                "CompletePhotoVerification"),

            // Address lookup
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/address/[a-z0-9]"),
                HttpMethod.Get,
                "AddressLookup"),

            //Mobile Access (Record Login)
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/recordLogin"),
                HttpMethod.Post,
                "RecordLogin"),

            // Pensions Projection
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/pensions/[\\S]*/projection"),
                HttpMethod.Get,
                "PensionsProjection"),

            // Prospect Offers
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v1/content/en-GB/solsavia-prospect/offers/v[1-9]"),
                HttpMethod.Get,
                "ProspectOffers"),

            // New Business Offers
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)(/public)?/api/v1/content/en-GB/solsavia-new-business/offers/v[1-9]"),
                HttpMethod.Get,
                "NewBusinessOffers"),

            // Midlife Content
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v1/content/en-GB/midlife-app/content/v[1-9]"),
                HttpMethod.Get,
                "MidlifeContent"),
                
            // Corporate Configuration
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/corporateconfiguration/[a-zA-Z]*"),
                HttpMethod.Get,
                "CorporateConfiguration"),

            // Platform Account
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/platformAccount/[a-zA-Z]*"),
                HttpMethod.Get,
                "PlatformAccount"),

            // Messages
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v2/messages"),
                HttpMethod.Get,
                "Messages"),

            // Subscriptions
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/subscriptions/[a-zA-Z0-9]"),
                HttpMethod.Get,
                "Subscriptions"),

            // Quotes
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/quotes"),
                HttpMethod.Get,
                "Quotes"),
            
            // Registration
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v2/register/validateEmail/([a-zA-z0-9]*)"),
                HttpMethod.Get,
                "ValidateEmail"),
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v2/register/validateCustomer"),
                HttpMethod.Post,
                "ValidateCustomer"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v1/account/forgotusername"),
                HttpMethod.Post,
                "ForgottenUsername"),    
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v1/account/forgotpassword"),
                HttpMethod.Put,
                "ForgottenPassword"),
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v2/register/createGuest"),
                HttpMethod.Post,
                "RegisterGuestUser"),
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v2/register/validatePolicy"),
                HttpMethod.Post,
                "ValidatePolicy"),
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/avivasecurityaccountservice/v\\d/account/password"),
                HttpMethod.Put,
                "UpdatePassword"),
            
            // Pensions change retirement date
            new Tuple<Regex, HttpMethod, string>(
                new Regex("^/(Messaging|MessagingApi)/api/v1/pensions/([a-zA-z0-9-]*)/changeRetirementDate/caveats$"),
                HttpMethod.Get,
                "PensionRetirementDateCaveats"),
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("^/(Messaging|MessagingApi)/api/v1/pensions/([a-zA-z0-9-]*)/changeRetirementDate"),
                HttpMethod.Post,
                "PensionRetirementChangeRetirementDate"),
            
            // Pensions single payment
            new Tuple<Regex, HttpMethod, string>(
                new Regex("^/(Messaging|MessagingApi)/api/v1/pensions/([a-zA-z0-9-]*)/singlePayment$"),
                HttpMethod.Post,
                "SinglePaymentRequest"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("^/(Messaging|MessagingApi)/api/v1/pensions/([a-zA-z0-9-]*)/singlePayments/validationRules$"),
                HttpMethod.Get,
                "PensionSinglePaymentValidationRules"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("^/(Messaging|MessagingApi)/api/v1/pensions/([a-zA-z0-9-]*)/singlePayments/validateBankAccountDetails$"),
                HttpMethod.Post,
                "ValidateBankAccountDetails"),

            // MFA
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/avivasecurityauthservice/v\\d/mfa$"),
                HttpMethod.Get,
                "GetMfaPreference"),

                new Tuple<Regex, HttpMethod, string>(
                new Regex("/avivasecurityauthservice/v\\d/mfa$"),
                HttpMethod.Post,
                "GenerateMfaFactor"),
                
                new Tuple<Regex, HttpMethod, string>(
                new Regex("/avivasecurityauthservice/v\\d/mfa$"),
                HttpMethod.Put,
                "VerifyMfaFactor"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/avivasecurityaccountservice/v\\d/account$"),
                    Models.HttpMethodType.Patch,
                "UpdateMfaPreference"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/avivasecurityauthservice/v\\d/mfa/trust"),
                HttpMethod.Post,
                "AddTrustedDevice"),
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/avivasecurityaccountservice/v\\d/account/trustedDevice"),
                HttpMethod.Delete,
                "RemoveTrustedDevice"),
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/riskevent/v\\d/device"),
                HttpMethod.Get,
                "GetTrustedDevices"),
            
            // Single Payment 
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v1/content/en-GB/myworkplace-single-payment/payment_descriptions/v[1-9]"), 
                HttpMethod.Get,
                "SinglePaymentDescriptionContent"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v1/content/en-GB/solsavia-single-payment/payment_descriptions/v[1-9]"), 
                HttpMethod.Get,
                "SinglePaymentDescriptionContent"),

            // MyDrive Mobile Data
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/api/v1/mydrive/activate"),
                HttpMethod.Get,
                "MyDriveActivation"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/api/v1/mydrive/deactivate"),
                HttpMethod.Get,
                "MyDriveDeactivation"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/MessagingApi/api/v1/mydrive/session/create"),
                HttpMethod.Post,
                "MyDriveCreation"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/payment/methods"),
                HttpMethod.Post,
                "GetAvailablePaymentMethods"),
            
            // Account Deletion
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/account/requestAccountDeletion"),
                HttpMethod.Post,
                "AccountDeletion"),
            
            //Pension payments
            new Tuple<Regex, HttpMethod, string>(
                new Regex("^/(Messaging|MessagingApi)/api/v1/pensions/([a-zA-z0-9-]*)/nativeSinglePayment$"),
                HttpMethod.Post,
                "MakePensionPayment"),

            new Tuple<Regex, HttpMethod, string>(
                new Regex("/(Messaging|MessagingApi)/public/api/v1/content/en-GB/mydrive/mydrive_insights/v[1-9]"), 
                HttpMethod.Get,
                "MyDriveInsightsContent"),
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/eMobileJsonServices/api/auth/authenticate"),
                HttpMethod.Post,
                "QMHLogIn"),
            
            new Tuple<Regex, HttpMethod, string>(
                new Regex("/eMobileJsonServices/api/auth/resetpassword"),
                HttpMethod.Post,
                "QMHResetPassword")
        };

        /// <summary>
        /// Fallback mappings as (path pattern, format string), with no method, so any method on a
        /// matching path gives the same name. Unlike the fixed list, order matters here, because
        /// lookup stops at the first pattern that matches. Each format's {0} receives capture group
        /// 2, so /MessagingApi/api/v2/vehicle/AB12 yields Vehicle-AB12. Captures built on a \S
        /// class are greedy across slashes, so /Messaging/api/v1/policies/P1/docs gives
        /// Policy-P1/docs.
        /// </summary>
        private static readonly IList<Tuple<Regex, string>> DynamicResponseNames = new List<Tuple<Regex, string>>
        {
            new Tuple<Regex, string>(
                new Regex(
                    "/(Messaging|MessagingApi)/api/v\\d/policies/([a-zA-z0-9\\S]*)"),
                "Policy-{0}"),

            new Tuple<Regex, string>(
                new Regex(
                    "/(Messaging|MessagingApi)/api/v\\d/support/phoneNumbers/[a-zA-z0-9=]*/([a-zA-z0-9]*)"),
                "PolicySupport-{0}"),

            new Tuple<Regex, string>(
                new Regex(
                    "/(Messaging|MessagingApi)/api/v\\d/vehicle/([a-zA-z0-9]*)"),
                "Vehicle-{0}"),

            new Tuple<Regex, string>(
                new Regex(
                    "/(Messaging|MessagingApi)/api/v\\d/groupaccounts/([a-zA-z0-9\\S]*)"),
                "GroupAccount-{0}"),
                
            new Tuple<Regex, string>(
                new Regex(
                    "/(Messaging|MessagingApi)/api/v\\d/platformaccounts/([a-zA-z0-9\\S]*)"),
                "PlatformAccount-{0}"),
            
            new Tuple<Regex, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/document/([a-zA-Z0-9-_]*$)"),
                "Document-{0}"),

            new Tuple<Regex, string>(
                new Regex("/(Messaging|MessagingApi)/api/v\\d/documents/([a-zA-z0-9]*)"),
                "DocumentsRetrieval-{0}"),

            new Tuple<Regex, string>(
                new Regex("/(Messaging|MessagingApi)/api/v1/reports/([\\S]*)/pensionssnapshot/v\\d"),
                "PensionSnapshotReport-{0}"),
        };

        /// <summary>
        /// Distinct collapses names shared by several entries, so UserLogin appears once even
        /// though three paths map to it; each call builds a new list.
        /// </summary>
        public IList<string> GetStaticResponseNames() => StaticResponseNames.Select(x => x.Item3).Distinct().ToList();
        
        /// <summary>
        /// Returns the raw format strings such as Policy-{0}, not filled-in names, because the
        /// captured segment is only known once a request path is matched.
        /// </summary>
        public IList<string> GetDynamicResponseNameFormats() => DynamicResponseNames.Select(x => x.Item2).Distinct().ToList();

        /// <summary>
        /// Checks membership without the HTTP method: any fixed entry with this name whose pattern
        /// matches the path is enough, whatever method it was registered for. The dynamic branch
        /// compares against the format string itself, so it only succeeds when responseName is the
        /// unfilled format, such as Policy-{0}, and not a filled name like Policy-P1.
        /// </summary>
        public bool IsRequestPathValidForResponseName(string requestPath, string responseName)
        {
            var isValid = StaticResponseNames.Any(x => x.Item3 == responseName && x.Item1.IsMatch(requestPath));
            if (!isValid)
            {
                // Reached only when no fixed entry qualifies; Any stops at the first dynamic entry
                // that matches.
                isValid = DynamicResponseNames.Any(x => x.Item2 == responseName && x.Item1.IsMatch(requestPath));
            }

            return isValid;
        }

        /// <summary>
        /// Main lookup. It resolves in order: the fixed table, narrowed by method when several
        /// patterns match; then the dynamic table by path alone; otherwise an exception. Callers
        /// therefore never receive an empty name from this method.
        /// </summary>
        public string GetSimulatedResponseName(string requestPath, HttpMethod httpMethod)
        {
	        // Both checks run before any pattern work; Regex.Match would otherwise throw
	        // ArgumentNullException on a null path.
	        Bellalin.Mobile.Application.Support.Error.Exception.Throw.IfNullOrEmpty(requestPath, nameof(requestPath));
	        Bellalin.Mobile.Application.Support.Error.Exception.Throw.IfNull(httpMethod, nameof(httpMethod));
			
			// The && short-circuits, so the dynamic table is consulted only when the fixed lookup
			// returns false. An ambiguity exception from the fixed lookup propagates without the
			// dynamic table being tried. The out variable is shared, so whichever lookup succeeded
			// supplies value.
			if (!TryMatchStaticResponseName(requestPath, httpMethod, out var value) &&
				!TryMatchDynamicResponseName(requestPath, out value))
			{
				// Only the path is reported here, whereas the ambiguity error in the fixed lookup
				// also includes the method.
				throw new SimulatedResponseRegistryException($"No response mapping for path: {requestPath}.");
			}

			return value;
        }

        /// <summary>
        /// Returns true with a name when exactly one fixed entry fits. Returns false with an empty
        /// name when no pattern matches, or when several patterns match but none has this method.
        /// Throws when several entries match both the path and the method.
        /// </summary>
        private bool TryMatchStaticResponseName(string requestPath, HttpMethod httpMethod, out string responseName)
        {
            var matching = false;
            // Assigned up front so the out parameter holds an empty string on every false return.
            responseName = string.Empty;

            // Every entry is tested, not only the first, because the number of matches drives the
            // decision below. The method plays no part at this stage.
            var matchingResponseNames = StaticResponseNames.Where(s => s.Item1.Match(requestPath).Success)
                                                           .ToList();

            // A single path match wins outright and the method is never compared, so a POST to
            // /pkmslogout still gives Logout even though that entry is registered for GET.
            if (matchingResponseNames.Count() == 1)
            {
                responseName = matchingResponseNames.First().Item3;
                matching = true;
            }
            else
            {
                // If multiple mappings were found, then lets see if we can limit it
                // on the HttpMethod
                var matchingResponseNamesForHttpMethod = matchingResponseNames.Where(s => s.Item2 == httpMethod)
                                                                               .ToList();
                // This branch also runs when no pattern matched; the filtered list is then empty,
                // the count is 0 and the method returns false, so the caller falls back to the
                // dynamic table. HttpMethod equality compares method names, so an HttpMethod built
                // from the text PUT equals HttpMethod.Put.
                var matchingResponseCount = matchingResponseNamesForHttpMethod.Count();

                // Worked case: PUT /api2/v2/drivers/d-1/snapshot/7/complete matches the
                // GetLatestSnapshot, CompleteSnapshot and CreateSnapshot patterns, because the
                // plain snapshot pattern is unanchored. Narrowing to PUT leaves only
                // CompleteSnapshot.
                if (matchingResponseCount == 1)
                {
                    responseName = matchingResponseNamesForHttpMethod.First().Item3;
                    matching = true;
                }
                else if (matchingResponseCount > 1)
                {
                    // With two entries of the same method whose patterns both match, there is no
                    // way to choose, so this throws instead of picking one. The exception escapes
                    // GetSimulatedResponseName without the dynamic table being tried.
                    throw new SimulatedResponseRegistryException($"Multiple response mapping for path: {httpMethod} {requestPath}.");
                }
            }

            // False covers both the no-match case and the method-mismatch case, and
            // GetSimulatedResponseName treats them alike.
            return matching;
        }

        /// <summary>
        /// Scans the dynamic table in order and stops at the first path match, building the name
        /// from capture group 2. Returns false with an empty name when nothing matches; no method
        /// is involved.
        /// </summary>
        private bool TryMatchDynamicResponseName(string requestPath, out string responseName)
        {
            var matching = false;
            responseName = string.Empty;
            var matchedResponseName = string.Empty;

            foreach (var regex in DynamicResponseNames)
            {
                var matches = regex.Item1.Match(requestPath);
                if (matches.Success)
                {
                    // If the capture matched no characters, Value is an empty string, so
                    // /Messaging/api/v1/vehicle/ gives Vehicle- with no suffix.
                    matchedResponseName = matches.Groups[CaptureGroupIndex].Value;
                    // For PolicySupport the pattern skips one segment before the capture, so
                    // /Messaging/api/v1/support/phoneNumbers/abc=/P9 becomes PolicySupport-P9.
                    responseName = string.Format(regex.Item2, matchedResponseName);
                    matching = true;
                    // Breaking keeps the first match. Without it, a later pattern that also
                    // matches would overwrite the name: /Messaging/api/v1/policies/X/vehicle/Y
                    // would end as Vehicle-Y instead of Policy-X/vehicle/Y.
                    break;
                }
            }

            return matching;
        }
    }
}
