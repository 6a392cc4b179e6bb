/*
 * Builds the bindable pieces of a home insurance claim screen: a footer description with a
 * privacy-policy link, a primary online-claim button, a link to the home claims number and, only
 * for policies carrying the emergency add-on, a link to the emergency cover number. The properties
 * stay null until SetUp assigns them. Tapping a phone link raises OnClickEvent with the matching
 * type, then passes the number to the confirmation dialer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Products;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Products.Claim
{
    public class HomeClaimChildViewModel : BaseChildViewModel, IHomeClaimChildViewModel
    {
        /// <summary>
        /// Matched by exact, case-sensitive equality against each add-on's Description.
        /// </summary>
        private const string EmergencyCoverAddOnTitle = "HomeEmergency";

        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IConfirmationDialer _confirmationDialer;
        public event EventHandler<HomeClaimEventType> OnClickEvent;
        
        public ElementLinksViewModel ClaimDescriptionViewModel { get; private set; }
        public ElementActionViewModel StartOnlineClaimActionViewModel { get; private set; }
        public ElementActionViewModel CallHomeActionViewModel { get; private set; }
        /// <summary>
        /// Stays null when the policy is not a HomeProduct or lacks the emergency add-on; null
        /// means no emergency link is offered.
        /// </summary>
        public ElementActionViewModel CallEmergencyActionViewModel { get; private set; }

        public HomeClaimChildViewModel(IBasicRepository<Customer> customerRepository,
                                      IConfirmationDialer confirmationDialer)
        {
            _customerRepository = customerRepository;
            _confirmationDialer = confirmationDialer;
        }

        public void SetUp(string policyNumber, IAsyncCommand privacyPolicyCommand, IAsyncCommand<string> onlineClaimCommand)
        {
            // Blocks the calling thread until the repository task completes, which keeps SetUp
            // synchronous.
            var customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();

            var links = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(ClaimStrings.DescriptionClaimOnlineLinkSection, privacyPolicyCommand)
            };
            // The privacy-policy command is the only link, keyed by its link section text within
            // the description.
            ClaimDescriptionViewModel = new ElementLinksViewModel(links,
                                                                  ClaimStrings.DescriptionClaimOnline,
                                                                  true,
                                                                  null,
                                                                  style: ElementTextStyle.Footer);

            StartOnlineClaimActionViewModel = new ElementActionViewModel(onlineClaimCommand, CallToActionStyleType.Primary, ClaimStrings.ButtonClaimOnline);
            // Unlike the online-claim button, which runs the caller's command, this one runs a
            // local handler that raises OnClickEvent and dials the fixed home claims number.
            CallHomeActionViewModel = new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(HomeInsuranceNumberTapped), 
                                                                 CallToActionStyleType.LinkText,
                                                                 PhoneNumberStrings.HomeClaimsNumber,
                                                                 null,
                                                                 ElementTextStyle.Footer);

            // Both must hold: the product for policyNumber is a HomeProduct and one of its add-ons
            // matches EmergencyCoverAddOnTitle; any other product type skips the emergency link.
            if (customer.GetProduct(policyNumber) is HomeProduct product && product.AddOns.TryAny(a => a.Description == EmergencyCoverAddOnTitle))
            {
                CallEmergencyActionViewModel = new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(HomeEmergencyCoverNumberTapped),
                                                                          CallToActionStyleType.LinkText,
                                                                          PhoneNumberStrings.HomeEmergencyCoverNumber,
                                                                          null,
                                                                          ElementTextStyle.Footer);
            }
        }

        /// <summary>
        /// Ignores its string argument, always dials PhoneNumberStrings.HomeClaimsNumber after
        /// notifying subscribers, and completes synchronously.
        /// </summary>
        private Task HomeInsuranceNumberTapped(string a)
        {
            OnClickEvent?.Invoke(this, HomeClaimEventType.CallHomeClicked);
            _confirmationDialer.Dial(new ConfirmationDialerCallModel {PhoneNumber = PhoneNumberStrings.HomeClaimsNumber});
            return Task.CompletedTask;
        }

        /// <summary>
        /// Same flow as the home claims handler, but reports CallEmergencyClicked and dials the
        /// emergency cover number.
        /// </summary>
        private Task HomeEmergencyCoverNumberTapped(string a)
        {
            OnClickEvent?.Invoke(this, HomeClaimEventType.CallEmergencyClicked);
            _confirmationDialer.Dial(new ConfirmationDialerCallModel { PhoneNumber = PhoneNumberStrings.HomeEmergencyCoverNumber });
            return Task.CompletedTask;
        }
    }
}
