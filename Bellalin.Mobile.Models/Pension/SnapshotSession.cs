/*
 * Session state for a snapshot: a policy number, an arrangement code, a selection flag and two
 * Action callbacks supplied by the caller, one to start and one to review a different pension.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class SnapshotSession
    {
        public string SecurePolicyNumber { get; set; }

        public string WorkplaceArrangementCode { get; set; }

        public bool PensionSelectionAllowed { get; set; }

        public Action StartCommand { get; set; }

        public Action ReviewDifferentPensionAction { get; set; }
    }
}
