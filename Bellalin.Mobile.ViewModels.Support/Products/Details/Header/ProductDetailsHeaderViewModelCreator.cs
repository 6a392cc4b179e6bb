/*
 * Builds the header view model of a product details screen from a title, an image name and a
 * policy validity state. The state is first reduced to a StatusSeverity, and that severity alone
 * picks the status image. The status text is picked from the state itself, so the two mappings
 * live in separate switches and can be changed independently. A state that neither switch lists
 * gets Normal severity, the normal image and a null status text.
 */
using Bellalin.Mobile.Presentation.Details.ViewModels.Header;
using Bellalin.Mobile.Models.Products;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.ViewModels.Support.Products.Details.StringResources;

namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Header
{
    /// <summary>
    /// Class ProductDetailsHeaderViewModelCreator.
    /// </summary>
    /// <seealso cref="Bellalin.Mobile.ViewModels.Support.Products.Details.Header.IProductDetailsHeaderViewModelCreator" />
    public class ProductDetailsHeaderViewModelCreator : IProductDetailsHeaderViewModelCreator
    {
        /// <summary>
        /// Creates the specified title.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="imageName">Name of the image.</param>
        /// <param name="validityState">State of the validity.</param>
        /// <returns>DetailsHeaderViewModel.</returns>
        public DetailsHeaderViewModel Create(string title, string imageName, PolicyValidityState validityState)
        {
            // Title and image name must be non-empty. The validity state is not checked, since
            // every switch below has a default branch.
            Exception.Throw.IfNullOrEmpty(title, nameof(title));
            Exception.Throw.IfNullOrEmpty(imageName, nameof(imageName));

            // Severity is computed once and feeds both the image and the StatusSeverity field, so
            // the two always agree.
            var severity = GetStatusSeverity(validityState);

            var model = new DetailsHeaderViewModel
            {
                Title = title,
                ImageName = imageName,
                StatusImage = GetStatusImage(severity),
                StatusText = GetStatusText(validityState),
                StatusSeverity = severity
            };

            return model;
        }

        /// <summary>
        /// Maps a severity to an image resource name. Unknown severity, which comes only from the
        /// Unknown state, falls to the default and gives no image.
        /// </summary>
        private string GetStatusImage(StatusSeverity statusSeverity)
        {
            switch (statusSeverity)
            {
                case StatusSeverity.Severe:
                    return "details_header_status_severe";
                case StatusSeverity.Warning:
                    return "details_header_status_warning";
                case StatusSeverity.Normal:
                    return "details_header_status_normal";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Several states share one text: a cancelled direct debit reads as suspended, a lapse as
        /// expired, and a renewal as due to expire. The listed proposal, cancellation, replacement
        /// and sale states all read as active. Any other state, Unknown included, gives null text.
        /// </summary>
        private string GetStatusText(PolicyValidityState validityState)
        {
            switch (validityState)
            {
                case PolicyValidityState.Suspended:
                case PolicyValidityState.DirectDebitCancelled:
                    return HeaderStrings.StateSuspended;
                case PolicyValidityState.DirectDebitBounced:
                    return HeaderStrings.StateUnpaidPremium;
                case PolicyValidityState.PolicyNotStarted:
                    return HeaderStrings.StateNotStarted;
                case PolicyValidityState.Expired:
                case PolicyValidityState.Lapsed:
                    return HeaderStrings.StateExpired;
                case PolicyValidityState.DueToExpire:
                case PolicyValidityState.Renewal:
                    return HeaderStrings.StateDueToExpire;
                case PolicyValidityState.ExpiringSoon:
                    return HeaderStrings.StateExpiringSoon;
                case PolicyValidityState.AwaitingDecision:
                case PolicyValidityState.ConcernsOnProposal:
                case PolicyValidityState.Cancellation:
                case PolicyValidityState.Cancelled:
                case PolicyValidityState.Replacement:
                case PolicyValidityState.Sale:
                    return HeaderStrings.StateActive;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every state returned as Severe is also one of the non-active texts above, and
        /// ExpiringSoon alone is Warning. Unknown keeps its own level, so the header shows no
        /// status image. All other states, including those whose text reads active, are Normal; for
        /// example, Cancelled gives Normal severity, the normal image and the active text.
        /// </summary>
        private StatusSeverity GetStatusSeverity(PolicyValidityState validityState)
        {
            switch (validityState)
            {
                case PolicyValidityState.DueToExpire:
                case PolicyValidityState.Renewal:
                case PolicyValidityState.Expired:
                case PolicyValidityState.Lapsed:
                case PolicyValidityState.Suspended:
                case PolicyValidityState.DirectDebitBounced:
                case PolicyValidityState.PolicyNotStarted:
                case PolicyValidityState.DirectDebitCancelled:
                    return StatusSeverity.Severe;

                case PolicyValidityState.ExpiringSoon:
                    return StatusSeverity.Warning;

                case PolicyValidityState.Unknown:
                    return StatusSeverity.Unknown;

                default:
                    return StatusSeverity.Normal;
            }
        }
    }
}
