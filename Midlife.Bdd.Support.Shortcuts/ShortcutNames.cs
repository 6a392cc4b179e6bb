/*
 * Display names that tag each shortcut class through its attribute.
 */
namespace Midlife.Bdd.Support.Shortcuts
{
    public static class ShortcutNames
    {
        public const string OnboardedUser = "Onboarded User";
        public const string QuizCompleted = "Quiz Completed";
    }
}
