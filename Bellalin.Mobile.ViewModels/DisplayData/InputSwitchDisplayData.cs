/*
 * Describes a labelled switch whose fixed initial state may be null, with a callback typed to take
 * this object and a nullable state.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class InputSwitchDisplayData : BaseDisplayData
    {
        public string Text { get; }
        public bool? SwitchState { get; }
        /// <summary>
        /// The only settable member, so it can change after construction while SwitchState stays
        /// fixed.
        /// </summary>
        public bool? CachedState { get; set; }
        public Action<InputSwitchDisplayData, bool?> OnInput { get; }
        public string DataContext { get; }

        public InputSwitchDisplayData(string text, bool? switchState, Action<InputSwitchDisplayData, bool?> onInput, string dataContext)
        {
            Text = text;
            SwitchState = switchState;
            OnInput = onInput;
            DataContext = dataContext;
        }
    }
}
