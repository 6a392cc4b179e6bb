/*
 * Reads the stored new-business offers record and turns it into a result that carries the offer
 * list only when the record's state is Retrieved, and otherwise only the state. A missing record
 * is reported as Failed. A separate lookup finds one stored offer by its creative id.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.NewBusinessOffers;
using Bellalin.Mobile.Repositories;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    public class NewBusinessOffersBehavior : INewBusinessOffersBehavior
    {
        private readonly IBasicRepository<NewBusinessOffers> _newBusinessOffersRepository;

        public NewBusinessOffersBehavior(IBasicRepository<NewBusinessOffers> newBusinessOffersRepository)
        {
            _newBusinessOffersRepository = newBusinessOffersRepository;
        }

        public async Task<NewBusinessOffersResult> GetNewBusinessOffers()
        {
            NewBusinessOffers offers = await _newBusinessOffersRepository.Get<NewBusinessOffers>();
            if (offers != null) return GetResultForOffers(offers);

            var businessOffers = new NewBusinessOffers {RetrievalState = NewBusinessOffersRetrievalState.Failed};
            return GetResultForOffers(businessOffers);
        }

        public Models.Recommendations.Recommendation GetOfferForIdentifier(string identifier)
        {
            // Rejects a null or empty identifier before the repository is read.
            Throw.IfNullOrEmpty(identifier, nameof(identifier));

            // Waits synchronously on the repository read. It yields null when there is no record,
            // when the offer list is null or when no offer's CreativeId matches. When several
            // offers match, the first one wins.
            return _newBusinessOffersRepository.Get<NewBusinessOffers>().Result?.Offers?.FirstOrDefault(recommendation => recommendation.CreativeId == identifier);
        }

        private static NewBusinessOffersResult GetResultForOffers(NewBusinessOffers offers)
        {
            // Any state other than Retrieved, such as Failed, Empty or NotRetrieved, drops the
            // offer list, so callers get only the status.
            return offers.RetrievalState switch
            {
                NewBusinessOffersRetrievalState.Retrieved => new NewBusinessOffersResult(NewBusinessOffersRetrievalState.Retrieved, offers.Offers),
                _ => new NewBusinessOffersResult(offers.RetrievalState),
            };
        }
    }
}
