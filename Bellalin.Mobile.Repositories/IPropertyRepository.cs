namespace Bellalin.Mobile.Repositories
{
    /// <summary>
    /// A settings store whose values are loaded from the key-value store by <see cref="Initialize"/>.
    /// </summary>
    public interface IPropertyRepository
    {
        void Initialize();
    }
}
