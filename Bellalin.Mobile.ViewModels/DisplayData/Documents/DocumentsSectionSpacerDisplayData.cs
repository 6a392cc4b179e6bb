/*
 * Carries no data beyond the base display data, so only its type distinguishes it.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Documents
{
    [ExcludeFromCodeCoverage]
    public class DocumentsSectionSpacerDisplayData : BaseDisplayData
    {
        public DocumentsSectionSpacerDisplayData()
        {
        }
    }
}
