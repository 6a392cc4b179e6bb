using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Newtonsoft.Json;
using System;

namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// A viewmodel for a call to action element
    /// </summary>
    public class ElementActionViewModel : ElementViewModel
    {
        /// <summary>
        /// Json.NET uses this constructor when deserializing, matching JSON properties to
        /// parameters by name.
        /// </summary>
        [JsonConstructor]
        public ElementActionViewModel(
            IAsyncCommand<string> command,
            CallToActionStyleType styleType,
            string text,
            string prependedText = null,
            ElementTextStyle textStyle = ElementTextStyle.BodyRegularStandard,
            ElementMargins? elementMargins = null,
            string dataContext = null)
        {
            Command = command;
            StyleType = styleType;
            Text = text;
            PrependedText = prependedText;
            Style = textStyle;
            ElementMargins = elementMargins;
            DataContext = dataContext;
            // Starts enabled; the setter raises EnabledChanged even here, but no handler can be
            // attached yet.
            Enabled = true;
        }

        /// <summary>
        /// For callers that supply no style type, so StyleType keeps its default enum value.
        /// </summary>
        public ElementActionViewModel(
            IAsyncCommand<string> command,
            string text,
            string prependedText = null,
            ElementTextStyle textStyle = ElementTextStyle.BodyRegularStandard,
            ElementMargins? elementMargins = null,
            string dataContext = null)
        {
            Command = command;
            Text = text;
            PrependedText = prependedText;
            Style = textStyle;
            Enabled = true;
            ElementMargins = elementMargins;
            DataContext = dataContext;
        }


        private bool _enabled;

        /// <summary>
        /// A public field, not an event, so any holder can replace or clear all handlers.
        /// </summary>
        public EventHandler<bool> EnabledChanged;

        public bool Enabled
        {
            get { return _enabled; }
            // Raises EnabledChanged on every set, even when the value is unchanged.
            set
            {
                _enabled = value;
                EnabledChanged?.Invoke(this, _enabled);
            }
        }

        /// <summary>
        /// The command called when the Call to action is clicked
        /// </summary>
        public IAsyncCommand<string> Command { get; }

        /// <summary>
        /// The style type for the element, Primary, Secondary, etc...
        /// </summary>
        public CallToActionStyleType StyleType { get; }

        /// <summary>
        /// The text to be prepended in front of the text for the button
        /// </summary>
        public string PrependedText { get; }

        /// <summary>
        /// The text display on the call to action button
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// The text style
        /// </summary>
        public ElementTextStyle Style { get; }

        /// <summary>
        /// Optional element margins
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ElementMargins? ElementMargins { get; }


    }
}
