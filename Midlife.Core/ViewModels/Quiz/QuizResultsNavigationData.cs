/*
 * Navigation data for the results screen; ShouldShowLoading adds a two-second loading state first.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.ViewModels.Quiz
{
    [DataContract]
    public sealed class QuizResultsNavigationData
    {
        [DataMember]
        public bool ShouldShowLoading { get; set; }
    }
}
