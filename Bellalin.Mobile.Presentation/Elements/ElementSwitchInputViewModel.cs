/*
 * Describes a switch input whose state is nullable, so it can be on, off or unset. It also carries
 * optional additional-info texts and margins.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementSwitchInputViewModel : ElementViewModel
    {
        public string Text { get; }
        /// <summary>
        /// Fixed at construction. CachedState is a separate settable value that starts null.
        /// </summary>
        public bool? SwitchState { get; }
        /// <summary>
        /// Called with this view model and a new state, and returns a task. Because the instance is
        /// passed in, the handler can read or update CachedState and the other settable properties
        /// on it.
        /// </summary>
        public Func<ElementSwitchInputViewModel, bool?, Task> OnInput { get; }
        public bool? CachedState { get; set; }
        public ElementMargins? ElementMargins { get; }
        public string AdditionalInfoTitle { get; set; }
        public string AdditionalInfoDescription { get; set; }

        public ElementSwitchInputViewModel(string text, bool? switchState, Func<ElementSwitchInputViewModel, bool?, Task> onInput, string dataContext = null, string additionalInfoTitle = null, string additionalInfoDescription = null, ElementMargins? elementMargins = null)
        {
            Text = text;
            SwitchState = switchState;
            OnInput = onInput;
            AdditionalInfoTitle = additionalInfoTitle;
            AdditionalInfoDescription = additionalInfoDescription;
            // The dataContext argument is stored in DataContext, which comes from the base class.
            DataContext = dataContext;
            ElementMargins = elementMargins;
        }
    }
}
