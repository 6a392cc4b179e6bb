/*
 * Counts progress through a fixed number of steps and builds the text shown for that progress.
 * Proceed and GoBack move CurrentStep between 1 and NumberOfSteps and raise StepChanged.
 * StepCounterProgressText is rebuilt from the current values each time it is read.
 */
using System;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementStepCounterViewModel : ElementViewModel
    {
        public EventHandler<int> StepChanged;

        public ElementStepCounterViewModel(int numberOfSteps,
            int currentStep,
            ElementMargins? elementMargins = null,
            bool isAnimated = true,
            string counterPrefix = null,
            string counterTitle = null,
            bool isAccessibilityEnabled = false,
            bool showTrailingDivider = false)
        {
            IsAccessibilityEnabled = isAccessibilityEnabled;
            ShowTrailingDivider = showTrailingDivider;
            // A null prefix falls back to the shared string resource.
            ProgressText = counterPrefix ?? ElementStringResources.StepCounterProgressTextPrefix;
            NumberOfSteps = numberOfSteps;
            // Not checked against any range here. Proceed and GoBack keep it within 1 to
            // NumberOfSteps only when it starts inside that range.
            CurrentStep = currentStep;
            ElementMargins = elementMargins;
            IsAnimated = isAnimated;
            AdditionalText = counterTitle;
        }
        public string ProgressText { get; }
        public int NumberOfSteps { get; }
        public int CurrentStep { get; private set; }
        public ElementMargins? ElementMargins { get; }
        public bool IsAnimated { get; }
        public bool IsAccessibilityEnabled { get; }
        public bool ShowTrailingDivider { get; }
        public string AdditionalText { get; }
        public StepCounterStyle Style { get; set; } = StepCounterStyle.Light;
        public string StepCounterProgressText => GetProgressStringFormat();

        public void Proceed()
        {
            if (CurrentStep < NumberOfSteps)
            {
                // The postfix increment hands handlers the step before the move, while CurrentStep
                // already holds the new value. At step 2 of 5, handlers receive 2 and read 3. At
                // NumberOfSteps nothing happens.
                StepChanged?.Invoke(this, CurrentStep++);
            }
        }

        public void GoBack()
        {
            if (CurrentStep > 1)
            {
                // Going back follows the same pattern: from step 3, handlers receive 3 and
                // CurrentStep reads 2. At step 1 nothing happens.
                StepChanged?.Invoke(this, CurrentStep--);
            }
        }
        private string GetProgressStringFormat()
        {
            // With additional text, the format receives CurrentStep, NumberOfSteps and
            // AdditionalText as arguments 0 to 2; otherwise it receives only the first two. The
            // prefix and a space are placed before the result.
            var progressText = AdditionalText.IsNotNullOrEmpty() ? string.Format(ElementStringResources.StepCounterProgressAdditionalTextFormat, CurrentStep, NumberOfSteps, AdditionalText):
                                                                   string.Format(ElementStringResources.StepCounterProgressTextFormat, CurrentStep, NumberOfSteps);
            return ProgressText + " " + progressText;
        }
    }
}
