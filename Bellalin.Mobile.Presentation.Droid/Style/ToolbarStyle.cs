namespace Bellalin.Mobile.Presentation.Droid.Style
{
    /// <summary>
    /// How a screen's toolbar looks: colour resources for its background, icons and title, an
    /// optional logo (0 for none, which shows the title instead), the up button and the shadow.
    /// </summary>
    public class ToolbarStyle
    {
        public int BackgroundColor { get; set; }

        public int IconTintColor { get; set; }

        public int TextColor { get; set; }

        public int IconResource { get; set; }

        public bool ShowUpButton { get; set; }

        public bool ShowShadow { get; set; }
    }
}
