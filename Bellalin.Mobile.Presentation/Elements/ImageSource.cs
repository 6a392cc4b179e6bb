/*
 * Where an image comes from, with many aliases. File and Uri map to Url rather than FileSystem,
 * and Local maps to Resource. FileSystem has no alias.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum ImageSource
    {
        Resource,
        Url,
        FileSystem,
        Unknown,
        Image = Resource,
        App = Resource,
        Embedded = Resource,
        Remote = Url,
        Local = Resource,
        Platform = Resource,
        Drawable = Resource,
        ExternalImage = Url,
        PathServer = Url,
        Resources = Resource,
        EmbeddedResources = Resource,
        PathClient = Resource,
        BellalinIcon = Resource,
        Package = Resource,
        Uri = Url,
        File = Url,
    }
}
