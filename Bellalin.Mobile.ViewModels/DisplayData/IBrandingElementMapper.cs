/*
 * Declares one method that returns the image-header card view model for branding.
 */
using Bellalin.Mobile.Presentation.Elements.Cards;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IBrandingElementMapper
    {
        ElementCardImageHeaderViewModel GetHeaderBranding();
    }
}
