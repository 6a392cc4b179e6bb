/*
 * Callback raised with the view name when a survey is shown.
 */
namespace Bellalin.Mobile.Components.Analytics
{
    public interface ISurveyListener
    {
        void OnSurveyShown(string viewName);
    }
}
