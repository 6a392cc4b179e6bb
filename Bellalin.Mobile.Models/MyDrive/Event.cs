/*
 * Immutable event record whose four fields are fixed by the constructor and compared as a value.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class Event
    {
        public Event(EventType type, DateTime date, Point epicentre, EventSeverity severity)
        {
            Type = type;
            Date = date;
            Epicentre = epicentre;
            Severity = severity;
        }

        public EventType Type { get; }

        public DateTime Date { get; }

        public Point Epicentre { get; }

        public EventSeverity Severity { get; }

        public override bool Equals(object obj)
        {
            // Equal only when all four fields match; the epicentre comparison relies on Point's
            // own Equals.
            return obj is Event other && Type == other.Type && Date.Equals(other.Date) && Epicentre.Equals(other.Epicentre) && Severity == other.Severity;
        }

        public override int GetHashCode()
        {
            // Hashes the same four fields that Equals compares, so equal events always produce
            // equal hash codes.
            return HashCode.Combine((int)Type, Date, Epicentre, (int)Severity);
        }
    }
}
