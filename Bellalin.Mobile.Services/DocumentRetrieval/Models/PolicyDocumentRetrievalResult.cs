/*
 * Immutable holder for a downloaded policy document's bytes. DocumentRetrievalService fills it
 * with content that passed its minimum-length check, while the response mapper passes null.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.DocumentRetrieval.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class PolicyDocumentRetrievalResult
    {
        public byte[] DocumentData { get; }

        public PolicyDocumentRetrievalResult(byte[] documentData)
        {
            DocumentData = documentData;
        }
    }
}
