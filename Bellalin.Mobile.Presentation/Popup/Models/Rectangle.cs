using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.Models
{
    /// <summary>
    /// A rectangle.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class Rectangle
    {
        /// <summary>
        /// Gets or sets the X.
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Gets or sets the Y.
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public int Height { get; set; }
    }
}
