namespace Bellalin.Mobile.Application.Support.Error.Exception
{
    /// <summary>
    /// Raised when a configuration cannot be read, bound or registered.
    /// </summary>
    public class ConfigurationLoadingException : System.Exception
    {
        public ConfigurationLoadingException(string message) : base(message)
        {
        }

        public ConfigurationLoadingException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
