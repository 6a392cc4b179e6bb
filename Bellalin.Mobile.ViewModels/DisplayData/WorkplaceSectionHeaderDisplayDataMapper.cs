/*
 * Builds the workplace section header, naming the corporate profile when one is configured and
 * giving the header a fixed priority tier.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Configuration.Corporate;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class WorkplaceSectionHeaderDisplayDataMapper : ISectionHeaderDisplayDataMapper
    {
        private readonly IBasicRepository<CorporateConfiguration> _corporateConfigurationRepository;

        public WorkplaceSectionHeaderDisplayDataMapper(IBasicRepository<CorporateConfiguration> corporateConfigurationRepository)
        {
            _corporateConfigurationRepository = corporateConfigurationRepository;
        }

        public HeaderDisplayData GetDisplayData(string title = null, string subtitle = null, string context = null)
        {
            // Blocks until the repository returns; a null configuration leaves the corporate name
            // null.
            var corporateConfiguration = _corporateConfigurationRepository.Get<CorporateConfiguration>().GetAwaiter().GetResult();

            var corporateName = corporateConfiguration?.Profile.Name;
            // A trailing space is added only to a non-empty name, so "Acme" gives "From Acme
            // workplace", while a missing or empty name gives "From workplace" without a double
            // space.
            corporateName = corporateName.IsNotNullOrEmpty() ? corporateName + " " : string.Empty;

            return new HeaderDisplayData
            {
                Title = "From " + corporateName + "workplace",
                Tier = new DisplayDataPriority { Tier = 1000, TierScore = 1000}
            };
        }
    }
}
