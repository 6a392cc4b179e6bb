/*
 * Declares new business offer commands: one for a recommendation on the page named by pageTag, and
 * others for a user action or a detail, each given a context and a recommendation id.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness
{
    public interface INewBusinessOfferCommandCreator
    {
        IAsyncCommand CreateNewBusinessCommandForOffer(Recommendation recommendation, string pageTag);
        IAsyncCommand CreateNewBusinessCommandForUserAction(UserAction userAction, Context context, string recommendationId);
        IAsyncCommand CreateNewBusinessCommandForDetail(Detail detail, Context context, string recommendationId);
    }
}
