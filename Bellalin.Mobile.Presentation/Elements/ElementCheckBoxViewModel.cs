/*
 * Checkbox element wrapping a links model and optional margins; its checked state changes only
 * through SetCheckBoxState, which notifies listeners.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementCheckBoxViewModel : ElementViewModel
    {
        public event EventHandler<bool> CheckBoxStateChange;
        public ElementLinksViewModel ElementLinksViewModel { get; }
        /// <summary>
        /// Starts false, the bool default, because the constructor does not set it.
        /// </summary>
        public bool CheckBoxState { get; private set; }
        public ElementMargins? ElementMargins { get; }

        public ElementCheckBoxViewModel(
            ElementLinksViewModel elementLinksViewModel, ElementMargins? elementMargins = null)
        {
            this.ElementLinksViewModel = elementLinksViewModel;
            this.ElementMargins = elementMargins;
        }

        public void SetCheckBoxState(bool checkBoxState)
        {
            // Handlers run before the property is updated, so a handler that reads CheckBoxState
            // still sees the previous value.
            CheckBoxStateChange?.Invoke(this, checkBoxState);
            CheckBoxState = checkBoxState;
        }
    }
}
