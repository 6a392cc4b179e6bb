/*
 * Binds the customer service interfaces to their implementations in the application container.
 * Each result type gets two registrations: a response mapper, and a RestServiceResultFactory
 * closed over the same source and result types. Every factory registered here has a mapper
 * registered for the same pair. Three of these pairs use a raw JObject as their source, so only
 * the result type tells those registrations apart.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Services.Customer.AccountDeletion;
using Bellalin.Mobile.Services.Customer.CustomerRetrieval;
using Bellalin.Mobile.Services.Customer.DocumentRetrieval;
using Bellalin.Mobile.Services.Customer.GroupAccountRetrieval;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Customer.PolicyRetrieval;
using Bellalin.Mobile.Services.Customer.PolicySupport;
using Bellalin.Mobile.Services.Customer.ProfileChange;
using Bellalin.Mobile.Services.Customer.ProfileChange.Models;
using Bellalin.Mobile.Services.Customer.SubscriptionRetrieval;
using Bellalin.Mobile.Services.Http.Response;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Customer.Injection.Module
{
    ///<inheritdoc/>
    public class Module : Application.Support.Injection.Module.IModule
    {
        ///<inheritdoc/>
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Policy retrieval maps from an untyped JObject, not from a DataContract response
            // model, and yields a product plus its customer messages.
            container.RegisterType<IRestServiceResponseMapper<JObject, PolicyRetrievalResult>, PolicyRetrievalResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<JObject, PolicyRetrievalResult>, RestServiceResultFactory<JObject, PolicyRetrievalResult>>();
            container.RegisterType<IProfileInformationBuilder, ProfileInformationBuilder>();
            // Customer retrieval registers two mapper and factory pairs that both produce
            // CustomerRetrievalResult. One reads the full CustomerRetrievalResponse. The other
            // reads CustomerNotFoundResponse, whose only data member is the isGuest flag;
            // CustomerRetrievalResult can carry an optional ErrorStatus next to its customer.
            container.RegisterType<IRestServiceResponseMapper<CustomerRetrievalResponse, CustomerRetrievalResult>, CustomerRetrievalResponseMapper>();
            container.RegisterType<IRestServiceResponseMapper<CustomerNotFoundResponse, CustomerRetrievalResult>, CustomerNotFoundResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<CustomerRetrievalResponse, CustomerRetrievalResult>, RestServiceResultFactory<CustomerRetrievalResponse, CustomerRetrievalResult>>();
            container.RegisterType<IRestServiceResultFactory<CustomerNotFoundResponse, CustomerRetrievalResult>, RestServiceResultFactory<CustomerNotFoundResponse, CustomerRetrievalResult>>();
            container.RegisterType<IRestServiceResponseMapper<PolicySupportResponse, PolicySupportResult>, PolicySupportResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<PolicySupportResponse, PolicySupportResult>, RestServiceResultFactory<PolicySupportResponse, PolicySupportResult>>();
            container.RegisterType<IPolicySupportService, PolicySupportService>();
            container.RegisterType<IPolicyRetrievalService, PolicyRetrievalService>();
            container.RegisterType<ICustomerRetrievalService, CustomerRetrievalService>();
            container.RegisterType<IDocumentsRetrievalService, DocumentsRetrievalService>();
            container.RegisterType<ISubscriptionRetrievalService, SubscriptionRetrievalService>();
            // Document retrieval maps a response holding current, future and expired
            // DocumentResponse lists into a result holding the same three lists as PolicyDocument.
            container.RegisterType<IRestServiceResponseMapper<PolicyDocumentListRetrievalResponse, PolicyDocumentListRetrievalResult>, PolicyDocumentsResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<PolicyDocumentListRetrievalResponse, PolicyDocumentListRetrievalResult>, RestServiceResultFactory<PolicyDocumentListRetrievalResponse, PolicyDocumentListRetrievalResult>>();
            container.RegisterType<IGroupAccountRetrievalService, GroupAccountRetrievalService>();
            // GroupAccountResponseMapper takes an IGroupAccountResponseConverter in its
            // constructor, and no registration for that converter appears in this module. The
            // mapper splits the converter's key and value into the group account and its product
            // list.
            container.RegisterType<IRestServiceResponseMapper<JObject, GroupAccountRetrievalResult>, GroupAccountResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<JObject, GroupAccountRetrievalResult>, RestServiceResultFactory<JObject, GroupAccountRetrievalResult>>();
            // Subscription retrieval also maps from JObject, into a subscription number, latest
            // quote, policy holder and address.
            container.RegisterType<IRestServiceResultFactory<JObject, SubscriptionRetrievalResult>, RestServiceResultFactory<JObject, SubscriptionRetrievalResult>>();
            container.RegisterType<IRestServiceResponseMapper<JObject, SubscriptionRetrievalResult>, SubscriptionRetrievalResponseMapper>();
            container.RegisterType<IAccountDeletionService, AccountDeletionService>();
            container.RegisterType<IProfileChangeService, ProfileChangeService>();
            // The profile change eligibility models come from the ProfileChange.Models namespace,
            // not from Customer.Models.
            container.RegisterType<IRestServiceResultFactory<ProfileChangeEligibilityResponse, ProfileChangeEligibilityResult>, RestServiceResultFactory<ProfileChangeEligibilityResponse, ProfileChangeEligibilityResult>>();
            container.RegisterType<IRestServiceResponseMapper<ProfileChangeEligibilityResponse, ProfileChangeEligibilityResult>, ProfileChangeEligibilityResponseMapper>();
        }
    }
}
