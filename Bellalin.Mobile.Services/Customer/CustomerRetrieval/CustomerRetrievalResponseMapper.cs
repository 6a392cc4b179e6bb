/*
 * Builds the app's customer model from the retrieval response. Map deserializes workplaces first
 * and then fills profile, products, eligibilities, services and platform accounts. It then splits
 * group accounts into plain and Norravo lists. The last step re-points each product, group account
 * and money account at the matching entry in the customer's own workplace list. Most per-item
 * steps report failures through OnParsingError and carry on, so one malformed product, group
 * account, eligibility or list item drops only that item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Products.Converter;
using Bellalin.Mobile.Services.Support.Products.Populator;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Customer.CustomerRetrieval
{
    public class CustomerRetrievalResponseMapper : IRestServiceResponseMapper<CustomerRetrievalResponse, CustomerRetrievalResult>
    {
        /// <summary>
        /// One builder instance is shared by every Map call; GetProfileInformation sets each field
        /// on it before calling Build.
        /// </summary>
        private readonly IProfileInformationBuilder _profileInfoBuilder;
        private readonly IProductResponseConverter _productResponseConverter;
        private readonly IPlatformAccountResponseConverter _platformAccountResponseConverter;
        private readonly IJsonTokenConverter _jsonTokenConverter;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        /// <summary>
        /// Set up once in the constructor with the short date format and used for every object that
        /// DeserializeJsonList deserializes.
        /// </summary>
        private readonly IsoDateTimeConverter _dateFormatter;

        private const string JsonKeyGroupAccountNumber = "AccountNumber";
        private const string JsonKeyGroupAccountType = "AccountType";
        private const string JsonKeyGroupAccountDisplayName = "DisplayName";
        private const string JsonKeyGroupAccountValuation = "Valuation";
        private const string JsonKeyGroupAccountHostSystem = "HostSystem";
        /// <summary>
        /// Compared against the host system after it is lower-cased, so this value must stay lower
        /// case to match anything.
        /// </summary>
        private const string JsonKeyGroupAccountHostSystemNorravo = "norravo";
        private const string JsonKeyGroupAccountStatus = "Status";
        private const string JsonKeyEligibilityType = "Type";
        private const string JsonKeyEligibilityValue = "Value";
        /// <summary>
        /// Enum member names cannot contain a space, so this text is matched by string comparison
        /// in ParseGroupStatus.
        /// </summary>
        private const string GroupAccountStatusPendingCompliance = "pending compliance";
        private const string JsonKeyIsLoaded = "IsLoaded";
        private const string JsonKeyWorkplace = "Workplace";

        /// <summary>
        /// Keys are matched with the default case-sensitive comparer. A Type of "MyDrive" maps to
        /// MyDrive, while "mydrive", an unlisted type or a missing type becomes Unknown.
        /// </summary>
        private readonly IDictionary<string, EligibilityType> _eligibilityTypeMapping = new Dictionary<string, EligibilityType>
        {
            { "AplEligibility", EligibilityType.AlwaysPayLess },
            { "MarketingContentFlag", EligibilityType.Marketing },
            { "MyDrive", EligibilityType.MyDrive }
        };

        /// <summary>
        /// Reports a per-item failure to the error tracker, if there is one, and returns. When
        /// GetErrorTracker yields null the exception is dropped silently, and the caller skips that
        /// item.
        /// </summary>
        private Action<Exception> OnParsingError => ex =>
        {
            _diagnosticsTracker.GetErrorTracker()?.TrackError(ex, null);
        };

        public CustomerRetrievalResponseMapper(
            IProfileInformationBuilder profileInfoBuilder,
            IProductResponseConverter productResponseConverter,
            IPlatformAccountResponseConverter platformAccountResponseConverter,
            IJsonTokenConverter jsonTokenConverter, 
            IDiagnosticsTracker diagnosticsTracker)
        {
            _profileInfoBuilder = profileInfoBuilder;
            _productResponseConverter = productResponseConverter;
            _platformAccountResponseConverter = platformAccountResponseConverter;
            _jsonTokenConverter = jsonTokenConverter;
            _diagnosticsTracker = diagnosticsTracker;

            _dateFormatter = new IsoDateTimeConverter
            {
                DateTimeFormat = DateTimeValueConverterStrings.ShortDateFormatString
            };
        }

        public ServiceResult<CustomerRetrievalResult> Map(CustomerRetrievalResponse response)
        {
            // Guard against a null response before any field is read.
            Bellalin.Mobile.Application.Support.Error.Exception.Throw.IfNull(response, nameof(response));

            // Workplaces are deserialized before the customer is built because GetCustomerProducts
            // needs them to resolve each product's workplace.
            var workplace = DeserializeJsonList<Workplace>(response.Workplace);

            var customer = new Bellalin.Mobile.Models.Customer.Customer
            {
                Profile = GetProfileInformation(response),
                CustomerDpaLevel = response.CustomerDPALevel,
                PartyId = response.PartyId,
                Products = GetCustomerProducts(response.Products, workplace),
                Eligibilities = GetEligibilities(response.Eligibilities),
                ValueAddedServices = DeserializeJsonList<ValueAddedService>(response.ValueAddedServices),
                PlatformAccounts = _platformAccountResponseConverter.Convert(response.PlatformAccounts),
                Workplace = workplace,
                Flags = response.Flags,
                CurrentUtcDateTime = response.CurrentUtcDateTime
            };

            // These two steps must run after the object initializer. ConvertGroupAccounts reads
            // customer.Products and customer.Workplace, and ConvertPlatformAccounts reads
            // customer.PlatformAccounts.
            ConvertGroupAccounts(customer, response.GroupAccounts);
            ConvertPlatformAccounts(customer);

            return new ServiceResult<CustomerRetrievalResult>(new CustomerRetrievalResult(customer));
        }

        /// <summary>
        /// Pushes the response's address, birth date, gender, name parts and email into the shared
        /// builder, then returns what it builds.
        /// </summary>
        private ProfileInfo GetProfileInformation(CustomerRetrievalResponse retrievalResponse)
        {
            _profileInfoBuilder.SetAddress(retrievalResponse.Address);
            _profileInfoBuilder.SetDateOfBirth(retrievalResponse.DateOfBirth);
            _profileInfoBuilder.SetGender(retrievalResponse.Gender);
            _profileInfoBuilder.SetName(retrievalResponse.Title, retrievalResponse.FirstName, retrievalResponse.Surname);
            _profileInfoBuilder.SetEmailAddress(retrievalResponse.EmailAddress);
            return _profileInfoBuilder.Build();
        }

        /// <summary>
        /// Converts each product JSON object in turn. An exception from the converter or from
        /// FindWorkplace is reported and that product is left out, so a null list gives an empty
        /// list.
        /// </summary>
        private IList<Product> GetCustomerProducts(IList<JObject> productsJson, IList<Workplace> workplaces)
        {
            var products = new List<Product>();
            if (productsJson != null)
            {
                foreach (var jToken in productsJson)
                {
                    try
                    {
                        var product = _productResponseConverter.Convert(jToken);
                        // Replaces the converted workplace with the entry of the same arrangement
                        // code from the customer's list, or null if none matches.
                        product.Workplace = FindWorkplace(product.Workplace?.ArrangementCode, workplaces);
                        products.Add(product);
                    }
                    catch (Exception ex)
                    {
                        OnParsingError(ex);
                    }
                }
            }
            return products;
        }

        /// <summary>
        /// Always sets both account lists, empty when the JSON is null. Each item goes to exactly
        /// one list, based on its host system.
        /// </summary>
        private void ConvertGroupAccounts(Bellalin.Mobile.Models.Customer.Customer customer, IEnumerable<JObject> groupAccountsJson)
        {
            customer.GroupAccounts = new List<GroupAccount>();
            customer.NorravoGroupAccounts = new List<NorravoGroupAccount>();
            if (groupAccountsJson != null)
            {
                // Group products are filtered once here and shared by every account below to look
                // up policy numbers.
                var groupProducts = customer.Products.OfType<GroupProduct>().ToList();
                foreach (var jToken in groupAccountsJson)
                {
                    var hostSystem = _jsonTokenConverter.Convert<string>(jToken[JsonKeyGroupAccountHostSystem]);
                    // The host system is compared in lower case, so "Norravo" and "NORRAVO"
                    // both take this path; a missing host system falls to the plain group account
                    // path.
                    if (hostSystem?.ToLower() == JsonKeyGroupAccountHostSystemNorravo)
                    {
                        try
                        {
                            var norravoGroupAccount = GetNorravoGroupAccount(groupProducts, jToken);
                            // The workplace parsed from the account's own JSON is only used for
                            // its arrangement code. The stored value is the matching customer
                            // workplace, or null.
                            norravoGroupAccount.Workplace = FindWorkplace(norravoGroupAccount.Workplace?.ArrangementCode, customer.Workplace);
                            customer.NorravoGroupAccounts.Add(norravoGroupAccount);
                        }
                        catch (Exception ex)
                        {
                            OnParsingError(ex);
                        }
                    }
                    else
                    {
                        try
                        {
                            var groupAccount = GetGroupAccount(groupProducts, jToken);
                            groupAccount.Workplace = FindWorkplace(groupAccount.Workplace?.ArrangementCode, customer.Workplace);
                            customer.GroupAccounts.Add(groupAccount);
                        }
                        catch (Exception ex)
                        {
                            OnParsingError(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves each money account's workplace against the customer list. This loop has no
        /// catch, so an exception from FindWorkplace leaves Map.
        /// </summary>
        private void ConvertPlatformAccounts(Bellalin.Mobile.Models.Customer.Customer customer)
        {
            if (customer.PlatformAccounts?.MyMoneyAccounts != null)
            {
                foreach (var account in customer.PlatformAccounts.MyMoneyAccounts)
                {
                    account.Workplace = FindWorkplace(account.Workplace?.ArrangementCode, customer.Workplace);
                }
            }
        }

        /// <summary>
        /// Reads the common account fields from the token. IsLoaded is stored as IsSynchronized.
        /// </summary>
        private GroupAccount GetGroupAccount(IEnumerable<GroupProduct> groupProducts, JToken token)
        {
            var groupAccount = new GroupAccount
            {
                AccountNumber = _jsonTokenConverter.Convert<string>(token[JsonKeyGroupAccountNumber]),
                AccountType = ConvertAccountType(_jsonTokenConverter.Convert<string>(token[JsonKeyGroupAccountType])),
                DisplayName = _jsonTokenConverter.Convert<string>(token[JsonKeyGroupAccountDisplayName]),
                Valuation = _jsonTokenConverter.Convert<decimal?>(token[JsonKeyGroupAccountValuation]),
                HostSystem = _jsonTokenConverter.Convert<string>(token[JsonKeyGroupAccountHostSystem]),
                IsSynchronized = _jsonTokenConverter.Convert<bool>(token[JsonKeyIsLoaded]),
                Workplace = _jsonTokenConverter.Convert<Workplace>(token[JsonKeyWorkplace]),
            };
            // Collects the policy numbers of group products whose account number matches exactly,
            // using an ordinal and case-sensitive comparison. For account "G1" with products (G1,
            // P1), (G2, P9) and (G1, P2), the list is ["P1", "P2"].
            groupAccount.PolicyNumbers = groupProducts
                .Where(p => string.Equals(p.AccountNumber, groupAccount.AccountNumber))
                .Select(prod => prod.PolicyNumber)
                .ToList();

            return groupAccount;
        }

        /// <summary>
        /// Any text that ConvertToEnum cannot turn into a GroupAccountType falls back to Unknown.
        /// </summary>
        private static GroupAccountType ConvertAccountType(string groupAccountTypeString)
        {
            return groupAccountTypeString.ConvertToEnum(GroupAccountType.Unknown);
        }

        /// <summary>
        /// Reuses GetGroupAccount for the shared fields and policy numbers, then copies them into a
        /// NorravoGroupAccount and adds Status, which plain group accounts do not carry.
        /// </summary>
        private NorravoGroupAccount GetNorravoGroupAccount(IEnumerable<GroupProduct> groupProducts, JToken token)
        {
            var groupAccount = GetGroupAccount(groupProducts, token);
            return new NorravoGroupAccount
            {
                AccountNumber = groupAccount?.AccountNumber,
                AccountType = groupAccount?.AccountType ?? GroupAccountType.Unknown,
                DisplayName = groupAccount?.DisplayName,
                Valuation = groupAccount?.Valuation,
                HostSystem = groupAccount?.HostSystem,
                PolicyNumbers = groupAccount?.PolicyNumbers,
                IsSynchronized = groupAccount?.IsSynchronized ?? false,
                Workplace = groupAccount?.Workplace,
                Status = ParseGroupStatus(_jsonTokenConverter.Convert<string>(token[JsonKeyGroupAccountStatus]))
            };
        }

        /// <summary>
        /// Tries the enum conversion first, and only when that gives Unknown compares against the
        /// spaced text. "Pending Compliance" or "PENDING COMPLIANCE" gives PendingCompliance, while
        /// an empty or unmatched string stays Unknown.
        /// </summary>
        private GroupStatus ParseGroupStatus(string statusString)
        {
            var groupStatus = statusString.ConvertToEnum(GroupStatus.Unknown);
            if (groupStatus == GroupStatus.Unknown)
            {
                groupStatus = string.Equals(statusString, GroupAccountStatusPendingCompliance,
                    StringComparison.CurrentCultureIgnoreCase) ? GroupStatus.PendingCompliance : GroupStatus.Unknown;
            }

            return groupStatus;
        }

        /// <summary>
        /// Builds one eligibility per JSON object through TryAdd, with OnParsingError passed as the
        /// failure handler.
        /// </summary>
        private IList<Bellalin.Mobile.Models.Customer.Eligibility> GetEligibilities(IList<JObject> eligibilitiesJson)
        {
            var eligibilities = new List<Bellalin.Mobile.Models.Customer.Eligibility>();
            if (eligibilitiesJson != null)
            {
                foreach (var jObject in eligibilitiesJson)
                {
                    eligibilities.TryAdd(() =>
                    {
                        // A missing Type reads as an empty string, which is not a mapping key, so
                        // the type becomes Unknown. A missing Value reads as false.
                        var type = _jsonTokenConverter.Convert(jObject[JsonKeyEligibilityType], string.Empty);

                        return new Bellalin.Mobile.Models.Customer.Eligibility
                        {
                            Type = _eligibilityTypeMapping.TryGetValue(type, out var eligibilityType) ? eligibilityType : EligibilityType.Unknown,
                            IsEligible = _jsonTokenConverter.Convert(jObject[JsonKeyEligibilityValue], false)
                        };
                    }, OnParsingError);
                }
            }

            return eligibilities;
        }

        /// <summary>
        /// Deserializes each object through TryAdd with OnParsingError as the failure handler, and
        /// returns an empty list for null input.
        /// </summary>
        private IList<T> DeserializeJsonList<T>(IList<JObject> jsonList) where T : class
        {
            var jsonObjects = new List<T>();
            if (jsonList != null)
            {
                foreach (var jObject in jsonList)
                {
                    jsonObjects.TryAdd(() => DeserializeDateObject<T>(jObject), OnParsingError);
                }
            }

            return jsonObjects;
        }

        private T DeserializeDateObject<T>(JObject jObject) where T : class
        {
            // The object is written back out as JSON text and then deserialized again, so that
            // _dateFormatter parses its date fields with the short date format.
            return JsonConvert.DeserializeObject<T>(jObject.ToString(), _dateFormatter);
        }

        /// <summary>
        /// Returns null when the list is null or nothing matches. SingleOrDefault throws if two
        /// workplaces share the arrangement code, and a null arrangement code matches a workplace
        /// whose code is null.
        /// </summary>
        private Workplace FindWorkplace(string arrangementCode, IList<Workplace> workplaces)
        {
            return workplaces?.SingleOrDefault(workplace => workplace?.ArrangementCode == arrangementCode);
        }
    }
}
