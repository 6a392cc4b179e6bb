namespace Bellalin.Mobile.Application.Support.Error.Exception
{
    /// <summary>
    /// Raised by the application container when a registration or resolution fails.
    /// </summary>
    public class InjectionException : System.Exception
    {
        public InjectionException(string message) : base(message)
        {
        }

        public InjectionException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
