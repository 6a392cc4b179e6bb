/*
 * Gives access to a toolbar and its style, and sets its title text.
 */
using Bellalin.Mobile.Presentation.Droid.Style;

namespace Bellalin.Mobile.Presentation.Droid.Toolbar
{
    public interface IToolbar
    {
        Toolbar Toolbar { get; }

        ToolbarStyle ToolbarStyle { get; }

        void SetToolbarTitle(string title);
    }
}
