namespace Bellalin.Mobile.Services.Content
{
    /// <summary>
    /// Decides whether fetched content is complete enough to be used.
    /// </summary>
    public interface IContentValidator<TContent>
    {
        bool Validate(TContent content);
    }
}
