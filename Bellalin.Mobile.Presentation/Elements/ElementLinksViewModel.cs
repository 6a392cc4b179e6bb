/*
 * Describes text containing links, where each entry in LinksWithCommands pairs a string with the
 * IAsyncCommand it triggers, plus options for underlining, bold substrings and their style,
 * alignment, a leading icon and margins. Text, Style, Alignment and ShouldUnderlinePhoneNumbers
 * can be changed after construction; every other value is fixed by the constructor.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementLinksViewModel : ElementViewModel
    {
        public string Text { get; set; }
        public string LeadingIcon { get; }
        public bool ReplaceAll { get; }
        public bool ShouldUnderlineLinks { get; }
        public bool IsResizingWidthToFitContent { get; }
        /// <summary>
        /// Not a constructor parameter: it starts true and can only be turned off by setting it
        /// afterwards.
        /// </summary>
        public bool ShouldUnderlinePhoneNumbers { get; set; } = true;
        /// <summary>
        /// Json.NET leaves the margins out of serialized output when they are null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ElementMargins? ElementMargins { get; }
        /// <summary>
        /// Nullable and null unless passed, whereas BoldStyle always has a value,
        /// BodySemiBoldStandard by default.
        /// </summary>
        public ElementTextStyle? Style { get; set; }
        public ElementTextStyle BoldStyle { get; }
        public Alignment Alignment { get; set; }
        /// <summary>
        /// A list of pairs rather than a dictionary, so order is kept and the same string can
        /// appear more than once.
        /// </summary>
        public IList<KeyValuePair<string, IAsyncCommand>> LinksWithCommands { get; }
        public IList<string> BoldTextList { get; }
        /// <summary>
        /// Set by callers that want the medium-text count of the view overridden.
        /// </summary>
        public bool MediumCountOverride { get; }

        public ElementLinksViewModel(
            IList<KeyValuePair<string, IAsyncCommand>> linksWithCommands,
            string text,
            bool shouldUnderlineLinks = false,
            ElementMargins? elementMargins = null,
            ElementTextStyle? style = null,
            string leadingIcon = null,
            string dataContext = null,
            Alignment alignment = Alignment.Start,
            IList<string> boldTextList = null,
            ElementTextStyle boldStyle = ElementTextStyle.BodySemiBoldStandard,
            bool replaceAll = false,
            bool mediumCountOverride = false,
            bool isResizingWidthToFitContent = false)
        {
            LinksWithCommands = linksWithCommands;
            Text = text;
            ShouldUnderlineLinks = shouldUnderlineLinks;
            ElementMargins = elementMargins;
            Style = style;
            LeadingIcon = leadingIcon;
            DataContext = dataContext;
            Alignment = alignment;
            BoldTextList = boldTextList;
            BoldStyle = boldStyle;
            ReplaceAll = replaceAll;
            MediumCountOverride = mediumCountOverride;
            IsResizingWidthToFitContent = isResizingWidthToFitContent;
        }
    }
}
