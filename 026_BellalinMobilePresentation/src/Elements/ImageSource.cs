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
        Remote = Url,
        ExternalImage = Url,
        PathServer = Url,
        Local = Resource,
        Resources = Resource,
        Embedded = Resource,
        EmbeddedResources = Resource,
        PathClient = Resource,
        BellalinIcon = Resource,
        Unknown
    }
}
