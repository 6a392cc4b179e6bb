/*
 * Shared string keys for view bindings: six property names, two conversion names and one drawable
 * name. As consts, they are copied into each caller at build time.
 */
namespace Bellalin.Mobile.Presentation.Constants
{
    public static class BindingNames
    {
        public const string Title = "Title";
        public const string Click = "Click";
        public const string Visibility = "Visibility";
        public const string InvertedVisibility = "InvertedVisibility";
        public const string Enabled = "Enabled";
        public const string Checked = "Checked";

        public const string BoolToVisibilityConversion = "BoolToVisibility";
        public const string DateTimeShortStringConversion = "DateTimeShortString";

        public const string DrawableName = "DrawableName";
    }
}
