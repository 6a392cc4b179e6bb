using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    /// <summary>
    /// Maps a TermsDetail to the links element that displays it.
    /// </summary>
    public interface ITermsDetailMapper
    {
        ElementLinksViewModel GetTermsElement(TermsDetail termsDetail);
    }
}
