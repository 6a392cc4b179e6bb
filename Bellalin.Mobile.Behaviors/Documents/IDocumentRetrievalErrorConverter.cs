/*
 * Maps a ServiceError synchronously into a DocumentRetrievalError for document retrieval.
 */
using Bellalin.Mobile.Models.Documents;
using Bellalin.Mobile.Services;

namespace Bellalin.Mobile.Behaviors.Documents
{
    public interface IDocumentRetrievalErrorConverter
    {
        DocumentRetrievalError Convert(ServiceError error);
    }
}
