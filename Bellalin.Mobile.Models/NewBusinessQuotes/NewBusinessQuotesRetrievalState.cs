/*
 * Quote retrieval states; Loading is zero and the default.
 */
namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    public enum NewBusinessQuotesRetrievalState
    {
        Loading,
        Unavailable,
        Available,
        Failed,
        NotRetrieved,
        Retrieved,
        Success
    }
}
