/*
 * Text element that carries a confirmation status and raises ConfirmationStatusChanged whenever
 * that status is assigned. The text, style, link commands and bold fragments are fixed at
 * construction, while the status and margins stay settable. Margins are left out of JSON output
 * when null.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementConfirmableTextViewModel : ElementViewModel
    {
        private ConfirmationStatus _confirmationStatus;

        public event EventHandler<ConfirmationStatus> ConfirmationStatusChanged;

        public ConfirmationStatus ConfirmationStatus
        {
            get { return _confirmationStatus; }
            // Raises the event on every assignment, including assignments that repeat the current
            // value.
            set
            {
                _confirmationStatus = value;
                OnConfirmationStatusChanged();
            }
        }

        public string Text { get; }
        public ElementTextStyle Style { get; }
        /// <summary>
        /// Each pair links a text to the async command it runs; null when the caller supplies no
        /// list.
        /// </summary>
        public IList<KeyValuePair<string, IAsyncCommand>> Links { get; }
        public IList<string> BoldText { get; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ElementMargins? ElementMargins { get; set; }

        private void OnConfirmationStatusChanged()
        {
            ConfirmationStatusChanged?.Invoke(this, _confirmationStatus);
        }

        public ElementConfirmableTextViewModel(
            string text, IList<KeyValuePair<string, IAsyncCommand>> links = null,
            IList<string> boldText = null,
            ConfirmationStatus confirmationStatus = ConfirmationStatus.Default,
            ElementTextStyle style = ElementTextStyle.BodyRegularStandard,
            ElementMargins? elementMargins = null)
        {
            // Goes through the setter, so the event fires here, but no handler can have subscribed
            // yet.
            ConfirmationStatus = confirmationStatus;
            Text = text;
            Links = links;
            BoldText = boldText;
            Style = style;
            ElementMargins = elementMargins;
        }
    }
}
