namespace Bellalin.Mobile.Models.Results
{
    /// <summary>
    /// Kind of failure handed on to a screen with its navigation data; None when there was none.
    /// </summary>
    public enum ErrorType
    {
        None,
        ConnectionError,
        ExpiredTokenError,
        ServerError,
        ValidationError
    }
}
