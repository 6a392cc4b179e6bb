/*
 * One information section: its kind, a header, its rows in order, and a command for when the
 * section is clicked.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsInformationSectionViewModel
    {
        public DetailsInformationSectionType SectionType { get; set; }

        public DetailsInformationSectionHeaderViewModel Header { get; set; }

        public IList<DetailsInformationItemViewModel> InformationItems { get; set; }

        public IAsyncCommand SectionClickedCommand { get; set; }
    }
}
