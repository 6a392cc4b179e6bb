using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    /// <summary>
    /// Command set for minimum-data cards: only call, contact-us and go-online are supported, and
    /// the remaining creators return null.
    /// </summary>
    public class MinimumDataDisplayCommandCreator : IDisplayDataCommandCreator
    {
        private readonly ICallCommandCreator _callCommandCreator;
        private readonly IContactUsCommandCreator _contactUsCommandCreator;
        private readonly IWebNavigationCommandCreator _webNavigationCommandCreator;

        public MinimumDataDisplayCommandCreator(ICallCommandCreator callCommandCreator,
            IContactUsCommandCreator contactUsCommandCreator, IWebNavigationCommandCreator webNavigationCommandCreator)
        {
            _callCommandCreator = callCommandCreator;
            _contactUsCommandCreator = contactUsCommandCreator;
            _webNavigationCommandCreator = webNavigationCommandCreator;
        }

        public IAsyncCommand CreateViewDetailsCommand(Models.Products.Product product, string analyticsTag = null)
        {
            /* MinimumDataDisplay does not support ViewDetails - caller MUST do existence check before accessing this method*/
            return null;
        }

        public IAsyncCommand CreateViewDetailsCommand(Models.Products.GroupAccount groupAccount,
            string analyticsTag = null)
        {
            /* MinimumDataDisplay does not support ViewDetails - caller MUST do existence check before accessing this method*/
            return null;
        }

        public IAsyncCommand CreateContactUsCommand(string identifier)
        {
            return _contactUsCommandCreator.CreateContactUsCommand(identifier);
        }

        public IAsyncCommand CreateRenewCommand(string identifier)
        {
            /* MinimumDataDisplay does not support Renew - caller MUST do existence check before accessing this method*/
            return null;
        }

        public IAsyncCommand CreateViewRenewCommand(string identifier = null)
        {
            /* MinimumDataDisplay does not support ViewRenew - caller MUST do existence check before accessing this method*/
            return null;
        }

        /// <summary>
        /// The phone number is chosen by the caller; the minimum-data card passes the manage-policy
        /// number.
        /// </summary>
        public IAsyncCommand CreateCallCommand(PhoneNumber phoneNumber, string identifier)
        {
            return _callCommandCreator.CreateCallCommand(phoneNumber, identifier);
        }

        /// <summary>
        /// Go-online opens a deep link to the policy identified by the given identifier.
        /// </summary>
        public IAsyncCommand CreateWebManagementCommand(string identifier)
        {
            return _webNavigationCommandCreator.CreatePolicyDeepLinkCommand(identifier);
        }
    }
}
