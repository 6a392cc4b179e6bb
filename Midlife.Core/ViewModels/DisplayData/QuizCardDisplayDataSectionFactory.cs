/*
 * Creates the quiz section with one card whose kind depends on the stored quiz score. When the
 * result tier is unknown, the plain quiz card mapper builds the card; otherwise the result card
 * mapper builds it from the score.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Quiz;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.ViewModels.DisplayData;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.DisplayData
{
    public class QuizCardDisplayDataSectionFactory : IDisplayDataSectionFactory
    {
        private readonly IBasicRepository<QuizResultScore> _scoreRepository;
        private readonly ILazyResolver _lazyResolver;

        public QuizCardDisplayDataSectionFactory(IBasicRepository<QuizResultScore> scoreRepository, ILazyResolver lazyResolver)
        {
            _scoreRepository = scoreRepository;
            _lazyResolver = lazyResolver;
        }

        public async Task<DisplayDataSection> CreateSection()
        {
            // The score is read before the branch, and its ResultTier is read with no null check.
            QuizResultScore quizResult = await _scoreRepository.Get<QuizResultScore>();

            BaseDisplayData cardDisplayData;

            // Mappers are resolved inside each branch, so only the mapper needed for this tier is
            // resolved on each call.
            if (quizResult.ResultTier == QuizResultTier.Unknown)
            {
                IQuizCardDisplayDataMapper mapper = _lazyResolver.Resolve<IQuizCardDisplayDataMapper>();
                cardDisplayData = await mapper.GetDisplayData();
            }
            else
            {
                IQuizResultCardDisplayDataMapper mapper = _lazyResolver.Resolve<IQuizResultCardDisplayDataMapper>();
                cardDisplayData = await mapper.GetDisplayData(quizResult);
            }
            return new DisplayDataSection(new List<BaseDisplayData> { cardDisplayData }, DisplayDataSectionType.Quiz);
        }
    }
}
