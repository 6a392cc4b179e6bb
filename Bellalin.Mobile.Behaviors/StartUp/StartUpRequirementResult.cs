/*
 * Pairs a StartUpRequirement with an optional context string. Both are set in the constructor, and
 * their setters are private, so only this class can change them.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Behaviors.StartUp
{
    [ExcludeFromCodeCoverage]
    public sealed class StartUpRequirementResult
    {
        public string Context { get; private set; }

        public StartUpRequirement Requirement { get; private set; }

        public StartUpRequirementResult(StartUpRequirement requirement, string context = null)
        {
            Requirement = requirement;
            Context = context;
        }
    }
}
