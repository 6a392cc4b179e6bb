/*
 * Declares a header, three paragraphs and a button caption as read-only text for a retirement age
 * page.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IYourRetirementAgeResources
    {
        string HeaderText { get; }
        string ParagraphText1 { get; }
        string ParagraphText2 { get; }
        string ParagraphText3 { get; }
        string ButtonText { get; }
    }
}
