namespace Bellalin.Mobile.Application.Support.Mvx.App
{
    /// <summary>
    /// Raised when the app start cannot open its first screen.
    /// </summary>
    public class AppStartException : System.Exception
    {
        public AppStartException(string message) : base(message)
        {
        }
    }
}
