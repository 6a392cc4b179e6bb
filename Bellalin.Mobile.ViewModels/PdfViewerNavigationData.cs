/*
 * Holds a document id and a document name as settable properties, excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels;

[ExcludeFromCodeCoverage]
public sealed class PdfViewerNavigationData
{
    public string DocumentId { get; set; }

    public string DocumentName { get; set; }
}
