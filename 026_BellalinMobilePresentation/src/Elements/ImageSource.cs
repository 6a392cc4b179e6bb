namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Whether an image is loaded from app resources or from a URL.
    /// </summary>
    public enum ImageSource
    {
        Resource,
        Url,
        FileSystem,
        Image = Resource,
        App = Resource,
        Embedded = Resource,
        Remote = Url,
        Local = Resource,
        Platform = Resource,
        Drawable = Resource,
    }
}
