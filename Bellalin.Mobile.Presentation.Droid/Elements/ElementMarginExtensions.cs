/*
 * Turns ElementMargin values into pixel sizes. Each margin maps to a dimension resource, which is
 * read through the application context. GetValue returns 0 for a value that has no entry in the
 * map.
 */
using Android.App;
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public static class ElementMarginExtensions
    {
        private static readonly IDictionary<ElementMargin, int> MarginValues = new Dictionary<ElementMargin, int>
        {
            { ElementMargin.ExtraSmall, Resource.Dimension.PaddingSuperSmall },
            { ElementMargin.Small, Resource.Dimension.PaddingExtraSmall },
            { ElementMargin.Medium, Resource.Dimension.PaddingSmall },
            { ElementMargin.Standard, Resource.Dimension.PaddingMedium },
            { ElementMargin.Large, Resource.Dimension.PaddingLarge },
            { ElementMargin.ExtraLarge, Resource.Dimension.PaddingExtraLarge },
            { ElementMargin.EdgeToEdge, Resource.Dimension.PaddingExtraExtraLarge},
        };

        public static int GetValue(this ElementMargin elementMargin)
        {
            int margin = 0;

            if (MarginValues.TryGetValue(elementMargin, out int dimension))
            {
                var context = Android.App.Application.Context;
                // GetDimensionPixelSize converts the dimension to whole pixels for the device's
                // density, and the resource is read again on every call.
                margin = context.Resources.GetDimensionPixelSize(dimension);
            }

            return margin;
        }
    }
}
