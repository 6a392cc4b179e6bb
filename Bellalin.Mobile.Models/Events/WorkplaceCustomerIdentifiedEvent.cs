/*
 * Carries the CorporateConfiguration tied to an identified workplace customer, which the
 * constructor sets once and which stays read-only afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Configuration.Corporate;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class WorkplaceCustomerIdentifiedEvent
    {
        public CorporateConfiguration CorporateConfiguration {get;}
        public WorkplaceCustomerIdentifiedEvent(CorporateConfiguration corporateConfiguration) => CorporateConfiguration = corporateConfiguration;
    }
}
