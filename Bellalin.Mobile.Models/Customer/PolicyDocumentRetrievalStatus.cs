/*
 * Document retrieval states; InProgress is zero, so the default reads as in progress.
 */
namespace Bellalin.Mobile.Models.Customer
{
    public enum PolicyDocumentRetrievalStatus
    {
        InProgress,
        NoDocumentsPresent,
        DocumentsPresent,
        Error,
        NotStarted,
        Success
    }
}
