/*
 * Opens URLs in an external browser. The toolbar colour, page-title visibility and enter and exit
 * animation resources can be configured. WarmUp and PreLoadUrls, which takes URLs in priority
 * order, prepare loading in advance.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Droid.Web
{
    public interface IExternalBrowser
    {
        void SetToolbarColour(int toolbarColour);

        void SetWebPageTitleVisibility(bool showTitle);

        void SetStartAnimations(int enterResId, int exitResId);

        void SetExitAnimations(int enterResId, int exitResId);

        void Launch(string url);

        void PreLoadUrls(List<string> prioritizedUrls);

        void WarmUp();
    }
}
