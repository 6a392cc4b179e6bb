using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using Midlife.Core.StringResources;

namespace Midlife.Droid.Views.Quiz
{
    /// <summary>
    /// Shown while results are worked out; built through Initialize, which hands the message to
    /// the private constructor, or by the system through the public one.
    /// </summary>
    public class QuizResultsCalculatingFragment : Fragment
    {
        private const string LoadingTextKey = "loadingText";

        /// <summary>
        /// The text is kept in the fragment arguments, so a fragment recreated by the system gets
        /// it back.
        /// </summary>
        private QuizResultsCalculatingFragment(string loadingText)
        {
            Arguments = new Bundle();
            Arguments.PutString(LoadingTextKey, loadingText);
        }

        public QuizResultsCalculatingFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.activity_quiz_results_calculating, container, false);
            AndroidX.Core.Widget.ContentLoadingProgressBar progressCalculating =
                view.FindViewById<AndroidX.Core.Widget.ContentLoadingProgressBar>(Resource.Id.progressCalculating);
            Android.Widget.TextView labelQuizResultsCalculatingMessage = view.FindViewById<Android.Widget.TextView>(
                Resource.Id.labelQuizResultsCalculatingMessage);
            
            // Shown explicitly so the spinner appears as soon as the view exists.
            progressCalculating.Show();
            labelQuizResultsCalculatingMessage.Text = Arguments?.GetString(LoadingTextKey);

            return view;
        }

        public static QuizResultsCalculatingFragment Initialize(string loadingText)
        {
            return new QuizResultsCalculatingFragment(loadingText);
        }
    }
}
