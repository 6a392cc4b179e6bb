/*
 * The minimum a header must expose: an image name and a title.
 */
namespace Bellalin.Mobile.Presentation.Details.ViewModels.Header
{
    public interface IHeaderViewModel
    {
        string ImageName { get; set; }
        string Title { get; set; }
    }
}
