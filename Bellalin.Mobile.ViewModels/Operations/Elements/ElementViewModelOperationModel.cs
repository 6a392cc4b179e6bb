/*
 * Holds a single settable IElementUpdater and has no behaviour of its own.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.ViewModels.Mvx.Dynamic;

namespace Bellalin.Mobile.ViewModels.Operations.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementViewModelOperationModel
    {
        public IElementUpdater ElementUpdater { get; set; }
    }
}
