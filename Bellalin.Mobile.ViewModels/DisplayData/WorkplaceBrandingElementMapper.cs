/*
 * Builds the image header for workplace cards. It finds the customer's workplace value-added
 * service and turns its employer code into background and logo URLs under the content server base
 * URL.
 */
using System.Linq;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class WorkplaceBrandingElementMapper : IBrandingElementMapper
    {
        private const string BrandImagesPrefix = "/shared/images/solsavia-app/workplace/";
        private const string BrandLogoImageSuffix = "-logo.png";
        private const string BrandBackgroundImageSuffix = "-background.jpg";

        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly ServerConfiguration _serverConfiguration;

        public WorkplaceBrandingElementMapper(IBasicRepository<Customer> customerRepository, ServerConfiguration serverConfiguration)
        {
            _customerRepository = customerRepository;
            _serverConfiguration = serverConfiguration;
        }

        public ElementCardImageHeaderViewModel GetHeaderBranding()
        {
            var employerCode = GetEmployerCode();

            // Image paths are built as prefix + employer code + suffix, for example
            // "/shared/images/solsavia-app/workplace/abc-background.jpg" for code "abc". A null
            // employer code concatenates as empty text, giving "-background.jpg" under the prefix.
            var backgroundImageUrl = UriConcatenator.CreateUri(_serverConfiguration.ContentBaseUrl, BrandImagesPrefix + employerCode + BrandBackgroundImageSuffix).AbsoluteUri; 
            // The logo uses the same employer code with the logo suffix, for example
            // "abc-logo.png" for code "abc".
            var brandImageUrl = UriConcatenator.CreateUri(_serverConfiguration.ContentBaseUrl, BrandImagesPrefix + employerCode + BrandLogoImageSuffix).AbsoluteUri; 

            return new ElementCardImageHeaderViewModel(backgroundImageUrl, brandImageUrl);
        }

        private string GetEmployerCode()
        {
            // Blocks the calling thread until the repository returns the customer; a null customer
            // leads to a null employer code.
            var customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();
            // Names are lowercased before comparing, so "Workplace" and "WORKPLACE" both match;
            // services with a null name are skipped, and the first match wins.
            var service = customer?.ValueAddedServices.FirstOrDefault(x => x.Name != null && x.Name.ToLower().Equals("workplace"));

            return service?.EmployerCode;
        }
    }
}
