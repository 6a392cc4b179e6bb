/*
 * Error returned by DocumentRetrievalService when the document request answers with any status
 * other than 200 OK; its tag is fixed.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Services.Http.Errors;

namespace Bellalin.Mobile.Services.DocumentRetrieval.Models
{
    public sealed class DocumentRetrievalServiceError : ServiceError
    {
        public override string ErrorTag => "DocumentRetrievalError";
    }
}
