/*
 * Declares command factories for offers: one for a whole recommendation, with a flag for tailored
 * offers, and two for a user action or a detail within a context, tied to a recommendation id.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public interface IOfferCommandFactory
    {
        IAsyncCommand CreateCommandForRecommendation(Recommendation recommendation, bool isTailoredOffer);
        IAsyncCommand CreateCommandForUserAction(UserAction userAction, Context context, string recommendationId);
        IAsyncCommand CreateCommandForDetail(Detail detail, Context context, string recommendationId);
    }
}
