/*
 * Holds the step titles and the current step for a progress indicator, with optional margins.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementProgressIndicatorViewModel : ElementViewModel
    {
        public IList<string> Titles { get; }
        /// <summary>
        /// Settable after construction, and it is checked against the number of Titles neither here
        /// nor in the constructor. IsAnimated defaults to true and may also be changed.
        /// </summary>
        public int CurrentStep { get; set; }
        public ElementMargins? ElementMargins { get; }
        public bool IsAnimated { get; set; }

        public ElementProgressIndicatorViewModel(IList<string> titles, int currentStep, ElementMargins? elementMargins = null, bool isAnimated = true)
        {
            Titles = titles;
            CurrentStep = currentStep;
            ElementMargins = elementMargins;
            IsAnimated = isAnimated;
        }
    }
}
