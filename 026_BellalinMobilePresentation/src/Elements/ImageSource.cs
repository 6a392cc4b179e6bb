namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Whether an image is loaded from app resources or from a URL.
    /// </summary>
    public enum ImageSource
    {
        Resource,
        Url,
        Image = Resource,
        Resources = Resource,
        Package = Resource,
        Uri = Url,
        Remote = Url,
        File = Url,
    }
}
