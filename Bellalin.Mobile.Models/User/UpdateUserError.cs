namespace Bellalin.Mobile.Models.User
{
    /// <summary>
    /// Why updating the user's details failed.
    /// </summary>
    public enum UpdateUserError
    {
        UnknownError,
        ConnectivityError,
        TimeoutError,
        InvalidServerResponseError,
        CustomerDataParsingError,
        UserMessageError
    }
}
