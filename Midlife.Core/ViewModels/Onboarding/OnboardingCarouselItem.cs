using System;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.Onboarding
{
    /// <summary>
    /// Immutable data for one onboarding carousel page; the additional info text and its link are
    /// optional and stay null when not given.
    /// </summary>
    public sealed class OnboardingCarouselItem
    {
        public string ImageName { get; }
        public string LabelInfoHeader { get; }
        public string LabelInfoBody { get; }
        public string LabelAdditionalInfo { get; }
        /// <summary>
        /// Holds the link text and the command it runs, in the same text and command pair used for
        /// buttons elsewhere.
        /// </summary>
        public Tuple<string, IAsyncCommand> AdditionalInfoLink { get; }

        /// <summary>
        /// Model for onboarding items.
        /// </summary>
        /// <param name="imageName">Name of item image including file extension</param>
        /// <param name="labelInfoHeader">Item info left header</param>
        /// <param name="labelInfoBody">Item info left body</param>
        /// <param name="labelAdditionalInfo">Additional item info</param>
        /// <param name="additionalInfoLink">Link to be added to additional item info</param>
        public OnboardingCarouselItem(string imageName, string labelInfoHeader, string labelInfoBody,
            string labelAdditionalInfo = null, Tuple<string, IAsyncCommand> additionalInfoLink = null)
        {
            ImageName = imageName;
            LabelInfoHeader = labelInfoHeader;
            LabelInfoBody = labelInfoBody;
            LabelAdditionalInfo = labelAdditionalInfo;
            AdditionalInfoLink = additionalInfoLink;
        }
    }
}
