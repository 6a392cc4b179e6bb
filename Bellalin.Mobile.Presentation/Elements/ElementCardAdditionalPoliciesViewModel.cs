/*
 * Card element that lists additional policies, each an image paired with a string, under a title,
 * with an optional subtitle and a single call-to-action model.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementCardAdditionalPoliciesViewModel : ElementViewModel
    {
        public string Title { get; }

        public string Subtitle { get; }

        public IList<Tuple<ImageData, string>> AdditionalPolicies { get; }

        public ElementActionViewModel ElementAction { get; }

        /// <summary>
        /// Subtitle comes last because it is the only optional parameter, and C# requires optional
        /// parameters to follow required ones.
        /// </summary>
        public ElementCardAdditionalPoliciesViewModel (string title, IList<Tuple<ImageData, string>> additionalPolicies, ElementActionViewModel elementAction, string subtitle = null)
        {
            Title = title;
            AdditionalPolicies = additionalPolicies;
            ElementAction = elementAction;
            Subtitle = subtitle;
        }
    }
}
