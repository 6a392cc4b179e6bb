/*
 * Holds a single string constant naming the card background placeholder image.
 */
namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public static class ImageConstants
    {
        public const string BackgroundCardPlaceholder = "background_card_placeholder";
    }
}
