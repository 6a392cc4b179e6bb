/*
 * Turns a scored quiz into the ordered list of elements for the results screen. GetElements starts
 * with a progress element for the overall tier and total score. It adds a heading and image block
 * for the highest and for the lowest scoring section when those names are set, then the breakdown
 * heading and detail. Last comes one title pill for each breakdown section that matches both a
 * section score and a checklist. A shared static table maps result tiers to progress statuses.
 * Each pill carries a "find out more" command that opens the first step of its checklist.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.Behaviors.Quiz;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class QuizResultElementsMapper : IQuizResultElementsMapper
    {
        private readonly IChecklistCardCommandCreator _commandCreator;

        /// <summary>
        /// Only these three tiers are mapped; indexing the table with any other tier throws
        /// KeyNotFoundException.
        /// </summary>
        private static readonly IDictionary<QuizResultTier, ProgressStatus> ProgressStatuses =
            new Dictionary<QuizResultTier, ProgressStatus>
            {
                { QuizResultTier.Low, ProgressStatus.Low },
                { QuizResultTier.Medium, ProgressStatus.Medium },
                { QuizResultTier.High, ProgressStatus.High }
            };

        public QuizResultElementsMapper(IChecklistCardCommandCreator commandCreator)
        {
            _commandCreator = commandCreator;
        }

        public Task<IList<ElementViewModel>> GetElements(
            QuizResultScore quizResultScore,
            QuizResults quizResults)
        {
            ProgressStatus progressStatus = ProgressStatuses[quizResultScore.ResultTier];
            // Title and body are picked by tier; for example, a Medium tier reads TitleMedium and
            // BodyMedium.
            string title = GetTitle(quizResultScore.ResultTier, quizResults);
            string body = GetBody(quizResultScore.ResultTier, quizResults);

            IList<ElementViewModel> elements = new List<ElementViewModel>
            {
                new ElementProgressViewModel(progressStatus, quizResultScore.TotalScore, title, body)
            };

            // Each optional block is added only when its section name is neither null nor empty.
            if (quizResultScore.HighestScoreSectionName.IsNotNullOrEmpty())
            {
                elements.TryAddRange(GetHighestScoreSectionElements(quizResultScore, quizResults));
            }

            if (quizResultScore.LowestScoreSectionName.IsNotNullOrEmpty())
            {
                elements.TryAddRange(GetLowestScoreSectionElements(quizResultScore, quizResults));
            }

            elements.Add(
                new ElementTextViewModel(
                    quizResults.SectionScoreBreakdown.Title,
                    ElementTextStyle.Heading5BoldSecondary));
            elements.Add(
                new ElementTextViewModel(
                    quizResults.SectionScoreBreakdown.Detail,
                    ElementTextStyle.BodyRegularSecondary));

            // Breakdown sections are matched by their Title. The section score is matched on
            // SectionType with ordinal equality, and the checklist on Id ignoring case. A pill is
            // added only when both lookups succeed, so there can be fewer pills than breakdown
            // sections.
            foreach (MidlifeContentAction contentAction in quizResults.SectionScoreBreakdown.Sections)
            {
                if (quizResultScore
                        .SectionScores
                        .TrySingle(out QuizSectionScore sectionScore, s => s.SectionType == contentAction.Title)
                    && quizResults
                        .Items
                        .TrySingle(out Behaviors.Content.Checklist checklist, c =>
                            string.Equals(c.Id, contentAction.Title, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    elements.Add(
                        GetTitlePillViewElement(sectionScore, checklist, contentAction));
                }
            }

            // Everything is built synchronously, so the list is wrapped in a task that has already
            // completed.
            return Task.FromResult(elements);
        }

        /// <summary>
        /// Returns null for any tier other than Low, Medium or High; GetBody below follows the same
        /// rule.
        /// </summary>
        private string GetTitle(QuizResultTier resultTier, QuizResults results)
        {
            switch (resultTier)
            {
                case QuizResultTier.Low:
                    return results.TitleLow;

                case QuizResultTier.Medium:
                    return results.TitleMedium;

                case QuizResultTier.High:
                    return results.TitleHigh;
            }

            return null;
        }

        private string GetBody(QuizResultTier resultTier, QuizResults results)
        {
            switch (resultTier)
            {
                case QuizResultTier.Low:
                    return results.BodyLow;

                case QuizResultTier.Medium:
                    return results.BodyMedium;

                case QuizResultTier.High:
                    return results.BodyHigh;
            }

            return null;
        }

        private IEnumerable<ElementViewModel> GetHighestScoreSectionElements(
            QuizResultScore quizResultScore,
            QuizResults quizResults)
        {
            // First throws InvalidOperationException if no scoring section's Title equals the
            // highest section name exactly, because this comparison is case-sensitive.
            QuizResultSection section = quizResults.SectionScoring.Sections.First(
                s => s.Title == quizResultScore.HighestScoreSectionName);

            return new List<ElementViewModel>
            {
                new ElementTextViewModel(
                    quizResults.SectionScoring.Title,
                    ElementTextStyle.Heading5BoldSecondary),
                new ElementLargeActionViewModel(
                    section.Title,
                    section.Message,
                    new ImageData(ImageSource.Resource, section.Image))
            };
        }

        private IEnumerable<ElementViewModel> GetLowestScoreSectionElements(
            QuizResultScore quizResultScore,
            QuizResults quizResults)
        {
            // Performs the same lookup against the improvement sections, keyed by the lowest
            // scoring section name, and throws the same way when nothing matches.
            QuizResultSection section = quizResults.SectionImprovement.Sections.First(
                s => s.Title == quizResultScore.LowestScoreSectionName);

            return new List<ElementViewModel>
            {
                new ElementTextViewModel(
                    quizResults.SectionImprovement.Title,
                    ElementTextStyle.Heading5BoldSecondary),
                new ElementLargeActionViewModel(
                    section.Title,
                    section.Message,
                    new ImageData(ImageSource.Resource, section.Image))
            };
        }

        private ElementTitlePillViewModel GetTitlePillViewElement(
            QuizSectionScore sectionScore,
            Behaviors.Content.Checklist checklist,
            MidlifeContentAction contentAction)
        {
            // The command targets the checklist's first step, so a checklist with no steps makes
            // First throw. The source screen is passed as a fixed name string.
            var command = _commandCreator.CreateFindOutMoreCommand(
                checklist.Id,
                checklist.Steps.First().Id,
                "QuizResultsViewModel",
                contentAction.ActionTag);
            // Each pill's status comes from its own section tier, not from the overall result
            // tier.
            ProgressStatus progressStatus = ProgressStatuses[sectionScore.ResultTier];

            // The score is shown as a percentage string; for example, a score of 72 becomes "72%".
            return new ElementTitlePillViewModel(
                sectionScore.SectionType,
                $"{sectionScore.Score}%",
                progressStatus,
                command);
        }
    }
}
